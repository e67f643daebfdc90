namespace Lordaren.Elevage.Ref.StrongIds;

/// <summary>
/// Identifiant unique d'une comptabilité.
/// </summary>
public sealed record ComptabiliteId(string Value);
