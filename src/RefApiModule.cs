/*
 * Exposes the "ref" module's read endpoints for organismes: a list narrowed by optional
 * query-string values, and a single lookup by id. Each handler wraps a query record in a Result,
 * sends it through MediatR, and turns the outcome into an HTTP response with ToGetResult.
 */
using Lordaren.Elevage.Ref.Organismes;
using Lordaren.Elevage.Ref.StrongIds;
using GallaTor.Domain.Primitives;
using GallaTor.Web.Api;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using rest = Microsoft.AspNetCore.Http.Results;
using MediatR;
using Lordaren.Elevage.Ref.DTOs;

namespace Lordaren.Elevage.Ref;

/// <summary>
/// This class is the module for the Ref service.
/// </summary>
public sealed class RefApiModule : BaseApiModule
{
    /// <summary>
    /// Names the module "ref" and declares version 1 as its supported version.
    /// </summary>
    public RefApiModule() : base(moduleName: "ref", moduleSupportedVersions: [1]) {}

    /// <inheritdoc cref="BaseApiModule.AddEndpoints(RouteGroupBuilder)"/>
    protected override void AddEndpoints(RouteGroupBuilder moduleGroup)
    {
        MapOrganismesEndpoints(moduleGroup);
    }

    #region Organismes

    private void MapOrganismesEndpoints(IEndpointRouteBuilder app)
    {
        var organismesGroup = app.MapGroup("/organismes").WithTags(BuildTag(nameof(Organismes)));

        organismesGroup.MapGet("/", async ([FromQuery] bool? withEx, [FromQuery] DateOnly? dtRech, [FromQuery] string? compta, ISender sender, HttpContext context) => {
            ComptabiliteId? comptabiliteId = default;

            // A missing or empty compta leaves comptabiliteId null, so "?compta=" with no value
            // builds the same query as omitting it.
            if(string.IsNullOrEmpty(compta) is false)
            {
                comptabiliteId = new ComptabiliteId(compta);
            }

            // withEx and dtRech pass into the query as given, null included.
            var result = await Result.Create(new GetOrganismesQuery(WithExploitation: withEx, DateRecherche: dtRech, ComptabiliteId: comptabiliteId))
                .BindAsync(async query => await sender.Send(query));

            return result.ToGetResult(context);
        })
        .WithName("Organismes_GetAll")
        .WithSummary("Permet de récupérer toutes les organismes selon les filtres définis")
        .Produces<IReadOnlyCollection<OrganismeResponse>>();

        // The route segment reaches OrganismeId as a raw string, with no format check in this
        // handler.
        organismesGroup.MapGet("{id}", async (string id, ISender sender, HttpContext context) => {

            var result = await Result.Create(new GetOrganismeByIdQuery(new OrganismeId(id)))
                .BindAsync(async query => await sender.Send(query));

            return result.ToGetResult(context);
        })
        .WithName("Organismes_GetById")
        .WithSummary("Permet de récupérer un organisme à partir de son identifiant unique")
        .Produces<OrganismeResponse>();
    }
    #endregion
}
