/*
 * Exposes read-only HTTP endpoints for organismes in a tagged group under this module's routes: a
 * filtered list and a lookup by id. Each endpoint builds a query object from query-string or route
 * values and sends it through the injected IAppMessenger. It then turns the returned result into
 * an HTTP response with ToGetResult, so filtering and not-found handling stay in the query
 * handlers.
 */
using Lordaren.Elevage.Ref.DTOs;
using Lordaren.Elevage.Ref.StrongIds;
using Lordaren.Ref.Messaging.Organismes;
using GallaTor.Messaging;
using GallaTor.Web.Api;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using Microsoft.OpenApi;

namespace Lordaren.Elevage.Ref.ApiModules;

/// <summary>
/// API Module pour les Réf.
/// </summary>
public sealed class RefApiModule() : BaseApiModule("ref", 1)
{
    /// <summary>
    /// Enregistre les endpoints liés aux organismes.
    /// </summary>
    protected override void AddEndpoints(RouteGroupBuilder moduleGroup)
    {
        this.MapOrganismesEndpoints(moduleGroup);
    }

    private void MapOrganismesEndpoints(IEndpointRouteBuilder app)
    {
        var root = app.MapGroup("/organismes")
            .WithTags(BuildTag("Organismes"));

        // All three filters are optional; a value missing from the query string arrives as null
        // and is forwarded unchanged.
        root.MapGet("/", async ([FromQuery] bool? withEx, [FromQuery] DateOnly? dtRech, [FromQuery] string? compta,
                IAppMessenger messenger, HttpContext context) =>
        {
            ComptabiliteId? comptaId = null;
            // An empty compta string is treated like an absent one, so no ComptabiliteId is built
            // from it.
            if (!string.IsNullOrEmpty(compta))
            {
                comptaId = new ComptabiliteId(compta);
            }

            var result = await messenger.SendAsync(new GetOrganismesQuery(withEx, dtRech, comptaId));
            return result.ToGetResult(context);
        })
            .WithName("Organismes_GetAll")
            .WithSummary("Permet de récupérer toutes les organismes selon les filtres définis")
            .Produces<IReadOnlyCollection<OrganismeResponse>>();

        // The route segment is wrapped in OrganismeId without checks; an unknown id comes back
        // from the handler as a failure result.
        root.MapGet("{id}", async (string id, IAppMessenger messenger, HttpContext context) =>
        {
            var result = await messenger.SendAsync(new GetOrganismeByIdQuery(new OrganismeId(id)));
            return result.ToGetResult(context);
        })
            .WithName("Organismes_GetById")
            .WithSummary("Permet de récupérer un organisme à partir de son identifiant unique")
            .Produces<OrganismeResponse>();
    }
}
