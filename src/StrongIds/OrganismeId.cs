namespace Lordaren.Elevage.Ref.StrongIds;

/// <summary>
/// Identifiant unique d'un organisme.
/// </summary>
public sealed record OrganismeId(string Value);
