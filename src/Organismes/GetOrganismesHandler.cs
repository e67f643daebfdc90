/*
 * Returns the organismes matching the query's optional filters, each mapped to OrganismeResponse;
 * this handler has no failure path.
 */
using System.ComponentModel.DataAnnotations;
using Lordaren.Elevage.Ref.DTOs;
using Lordaren.Elevage.Ref.Errors;
using Lordaren.Elevage.Ref.Repositories;
using Lordaren.Ref.Messaging.Organismes;
using GallaTor.Domain.Primitives;
using GallaTor.Mapping;
using GallaTor.Messaging.Abstractions;

namespace Lordaren.Elevage.Ref.Organismes;

/// <summary>
/// Gestionnaire pour la query <see cref="GetOrganismesQuery"/>.
/// </summary>
public sealed class GetOrganismesHandler(IOrganismeRepository organismeRepository, IMapper mapper) :
    IAppQueryHandler<GetOrganismesQuery, IReadOnlyCollection<OrganismeResponse>>
{
    /// <inheritdoc />
    public async Task<AppResult<IReadOnlyCollection<OrganismeResponse>>> HandleAsync(GetOrganismesQuery query, CancellationToken cancellationToken)
    {
        // Filters are forwarded as received, nulls included, so the repository decides how an
        // absent filter restricts the result.
        var organismes = await organismeRepository.GetAllByFilterAsync(query.WithExterne, query.DateRecherche, query.ComptaId, cancellationToken);
        // A filter that matches nothing is not turned into a failure; the success wraps whatever
        // collection the mapper returns.
        return AppResult.Success<IReadOnlyCollection<OrganismeResponse>>(mapper.MapList<OrganismeResponse>(organismes));
    }
}
