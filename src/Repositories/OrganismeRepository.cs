/*
 * Serves organismes from a JSON array that is loaded into memory when the repository is built,
 * answering id lookups and filtered listings with LINQ over that array in file order.
 */
using System.Text.Json;
using Lordaren.Elevage.Ref.Organismes;
using Lordaren.Elevage.Ref.StrongIds;

namespace Lordaren.Elevage.Ref.Repositories;

/// <summary>
/// Organismes lus dans le fichier Data/organismes.json du service.
/// </summary>
public sealed class OrganismeRepository(IHostEnvironment environment) : IOrganismeRepository
{
    /// <summary>
    /// The file is read from ContentRootPath/Data/organismes.json with web defaults (camelCase
    /// names, case-insensitive matching), so a missing or malformed file throws when the repository
    /// is constructed.
    /// </summary>
    private readonly Organisme[] organismes = JsonSerializer.Deserialize<Organisme[]>(
        File.ReadAllText(Path.Combine(environment.ContentRootPath, "Data", "organismes.json")), JsonSerializerOptions.Web)!;

    public Task<Organisme?> GetByIdAsync(OrganismeId id, CancellationToken cancellationToken)
        => Task.FromResult(organismes.FirstOrDefault(o => o.Id == id.Value));

    /// <summary>
    /// The filters combine with AND. The search date must fall between DateDebut and DateFin, both
    /// inclusive, and a null DateFin means no end. ComptabiliteId must match exactly.
    /// </summary>
    public Task<IReadOnlyCollection<Organisme>> GetAllByFilterAsync(bool? withExterne, DateOnly? dateRecherche, ComptabiliteId? comptaId, CancellationToken cancellationToken)
        => Task.FromResult<IReadOnlyCollection<Organisme>>(organismes
            .Where(o => withExterne == true || !o.Externe)
            .Where(o => dateRecherche is not { } date || (o.DateDebut <= date && (o.DateFin is null || o.DateFin >= date)))
            .Where(o => comptaId is null || o.ComptabiliteId == comptaId.Value)
            .ToList());
}
