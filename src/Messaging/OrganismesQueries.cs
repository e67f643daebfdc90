using Lordaren.Elevage.Ref.DTOs;
using Lordaren.Elevage.Ref.StrongIds;
using GallaTor.Messaging.Abstractions;

namespace Lordaren.Ref.Messaging.Organismes;

/// <summary>
/// Query des organismes selon les filtres donnés.
/// </summary>
public sealed record GetOrganismesQuery(bool? WithExterne, DateOnly? DateRecherche, ComptabiliteId? ComptaId)
    : IAppQuery<IReadOnlyCollection<OrganismeResponse>>;

/// <summary>
/// Query d'un organisme par son identifiant unique.
/// </summary>
public sealed record GetOrganismeByIdQuery(OrganismeId OrganismeId) : IAppQuery<OrganismeResponse>;
