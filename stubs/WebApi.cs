// Stand-in pour le framework GallaTor, non publié : modules d'API et réponses HTTP.
using GallaTor.Domain.Primitives;

namespace GallaTor.Web.Api;

/// <summary>
/// Module d'API : ses endpoints sont servis sous "/{moduleName}/v{version}" pour chaque version supportée.
/// </summary>
public abstract class BaseApiModule(string moduleName, params int[] moduleSupportedVersions)
{
    protected abstract void AddEndpoints(RouteGroupBuilder moduleGroup);

    protected string BuildTag(string name) => $"{moduleName} - {name}";

    public void MapEndpoints(IEndpointRouteBuilder app)
    {
        foreach (var version in moduleSupportedVersions)
        {
            AddEndpoints(app.MapGroup($"/{moduleName}/v{version}"));
        }
    }
}

/// <summary>
/// Transforme un <see cref="AppResult{T}"/> en réponse HTTP.
/// </summary>
public static class AppResultExtensions
{
    public static IResult ToGetResult<T>(this AppResult<T> result, HttpContext context) => result.Error is null
        ? Results.Ok(result.Value)
        : Results.Problem(detail: result.Error.Message, instance: context.Request.Path, statusCode: (int)result.Error.Type);
}
