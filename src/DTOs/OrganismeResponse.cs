namespace Lordaren.Elevage.Ref.DTOs;

/// <summary>
/// Organisme tel que l'API le renvoie.
/// </summary>
public sealed record OrganismeResponse(string Id, string Libelle, bool Externe, DateOnly DateDebut, DateOnly? DateFin, string ComptabiliteId);
