// Stand-in pour le framework GallaTor, non publié : résultat d'une opération, valeur ou erreur.
namespace GallaTor.Domain.Primitives;

/// <summary>
/// Nature d'une erreur ; sa valeur est le statut HTTP qui la rend.
/// </summary>
public enum ErrorType
{
    NotFound = 404,
}

/// <summary>
/// Erreur portée par un <see cref="AppResult{T}"/> en échec.
/// </summary>
public sealed record AppError(ErrorType Type, string Message);

/// <summary>
/// Résultat d'une opération : sa valeur en cas de succès, son erreur sinon.
/// </summary>
public sealed record AppResult<T>(T? Value, AppError? Error);

/// <summary>
/// Fabrique des <see cref="AppResult{T}"/>.
/// </summary>
public static class AppResult
{
    public static AppResult<T> Success<T>(T value) => new(value, null);

    public static AppResult<T> Failure<T>(AppError error) => new(default, error);
}
