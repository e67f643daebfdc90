/*
 * Starts the real Program in memory through WebApplicationFactory and checks over HTTP the OpenAPI
 * document, each listing filter alone and combined, and the lookup by id with its 404 problem
 * response.
 */
using System.Net;
using System.Net.Http.Json;
using Lordaren.Elevage.Ref.DTOs;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Lordaren.Elevage.Ref.Tests;

/// <summary>
/// Appels du service Ref, tel que son Program le monte.
/// </summary>
public sealed class RefApiTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// IClassFixture shares one factory across the class, and each test instance creates its own
    /// client from it.
    /// </summary>
    private readonly HttpClient client = factory.CreateClient();

    [Fact]
    public async Task OpenApi_DecritLesDeuxOperations()
    {
        var document = await client.GetStringAsync("/openapi/v1.json");

        Assert.Contains("\"operationId\": \"Organismes_GetAll\"", document);
        Assert.Contains("\"operationId\": \"Organismes_GetById\"", document);
        Assert.Contains("Permet de récupérer un organisme à partir de son identifiant unique", document);
        Assert.Contains("\"ref - Organismes\"", document);
    }

    [Fact]
    public async Task Liste_AvecTousLesFiltres_RenvoieLesOrganismesRetenus()
    {
        // ORG3 is external, so it needs withEx=true. Both rows use C2 and cover 2023-06-01, and
        // ORG4 has no end date.
        var organismes = await client.GetFromJsonAsync<OrganismeResponse[]>("/ref/v1/organismes/?withEx=true&dtRech=2023-06-01&compta=C2");

        Assert.Equal(
            [
                new("ORG3", "Groupement ovin", true, new DateOnly(2021, 6, 1), new DateOnly(2025, 12, 31), "C2"),
                new OrganismeResponse("ORG4", "Contrôle laitier", false, new DateOnly(2023, 1, 1), null, "C2"),
            ],
            organismes!);
    }

    /// <summary>
    /// Without withEx, the external ORG3 is dropped. An empty compta value lists the same ids as no
    /// filter at all.
    /// </summary>
    [Theory]
    [InlineData("", "ORG1 ORG2 ORG4 ORG5")]
    [InlineData("?withEx=true", "ORG1 ORG2 ORG3 ORG4 ORG5")]
    [InlineData("?dtRech=2023-06-01", "ORG1 ORG4")]
    [InlineData("?compta=C2", "ORG4")]
    [InlineData("?compta=", "ORG1 ORG2 ORG4 ORG5")]
    public async Task Liste_AppliqueChaqueFiltre(string filtres, string ids)
    {
        var organismes = await client.GetFromJsonAsync<OrganismeResponse[]>("/ref/v1/organismes/" + filtres);

        Assert.Equal(ids, string.Join(' ', organismes!.Select(o => o.Id)));
    }

    [Fact]
    public async Task ParId_RenvoieLOrganismeOu404()
    {
        var organisme = await client.GetFromJsonAsync<OrganismeResponse>("/ref/v1/organismes/ORG2");
        var inconnu = await client.GetAsync("/ref/v1/organismes/INCONNU");

        // ORG2 ended in 2022 yet is still returned, because the lookup by id ignores dates.
        Assert.Equal(new("ORG2", "Abattoir régional", false, new DateOnly(2019, 1, 1), new DateOnly(2022, 12, 31), "C1"), organisme);
        Assert.Equal(HttpStatusCode.NotFound, inconnu.StatusCode);
        // Errors come back as problem details, and the body carries the message that names the
        // unknown id.
        Assert.Equal("application/problem+json", inconnu.Content.Headers.ContentType?.MediaType);
        Assert.Contains("INCONNU", await inconnu.Content.ReadAsStringAsync());
    }
}
