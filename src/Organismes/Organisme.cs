namespace Lordaren.Elevage.Ref.Organismes;

/// <summary>
/// Organisme de référence, valide de sa date de début à sa date de fin éventuelle.
/// </summary>
public sealed record Organisme(string Id, string Libelle, bool Externe, DateOnly DateDebut, DateOnly? DateFin, string ComptabiliteId);
