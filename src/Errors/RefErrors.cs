using Lordaren.Elevage.Ref.StrongIds;
using GallaTor.Domain.Primitives;

namespace Lordaren.Elevage.Ref.Errors;

/// <summary>
/// Erreurs du service Ref.
/// </summary>
public static class RefErrors
{
    /// <summary>
    /// Erreurs liées aux organismes.
    /// </summary>
    public static class Organisme
    {
        public static AppError NotFound(OrganismeId id) => new(ErrorType.NotFound, $"L'organisme '{id.Value}' est introuvable.");
    }
}
