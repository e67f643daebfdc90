/*
 * Read access to organismes; Program binds it to the JSON-backed OrganismeRepository.
 */
using Lordaren.Elevage.Ref.Organismes;
using Lordaren.Elevage.Ref.StrongIds;

namespace Lordaren.Elevage.Ref.Repositories;

/// <summary>
/// Accès aux organismes.
/// </summary>
public interface IOrganismeRepository
{
    Task<Organisme?> GetByIdAsync(OrganismeId id, CancellationToken cancellationToken);

    /// <summary>
    /// In OrganismeRepository, a null argument disables its filter, and external organismes appear
    /// only when withExterne is true.
    /// </summary>
    Task<IReadOnlyCollection<Organisme>> GetAllByFilterAsync(bool? withExterne, DateOnly? dateRecherche, ComptabiliteId? comptaId, CancellationToken cancellationToken);
}
