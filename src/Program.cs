/*
 * Builds the web host: it registers MediatR handlers from this assembly, the messenger, the mapper
 * and the repository, then maps the OpenAPI document and the Ref endpoints.
 */
using Lordaren.Elevage.Ref.ApiModules;
using Lordaren.Elevage.Ref.Repositories;
using GallaTor.Mapping;
using GallaTor.Messaging;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<Program>());
builder.Services.AddTransient<IAppMessenger, AppMessenger>();
builder.Services.AddSingleton<IMapper, Mapper>();
// As a singleton, the repository and its JSON file are loaded once per host.
builder.Services.AddSingleton<IOrganismeRepository, OrganismeRepository>();
builder.Services.AddOpenApi();

var app = builder.Build();
app.MapOpenApi();
new RefApiModule().MapEndpoints(app);
app.Run();
