// Stand-in pour le framework GallaTor, non publié : envoi des queries, confié à MediatR.
using GallaTor.Domain.Primitives;
using GallaTor.Messaging.Abstractions;
using MediatR;

namespace GallaTor.Messaging;

/// <summary>
/// Envoie une query à son gestionnaire.
/// </summary>
public interface IAppMessenger
{
    Task<AppResult<TResponse>> SendAsync<TResponse>(IAppQuery<TResponse> query, CancellationToken cancellationToken = default);
}

/// <summary>
/// <see cref="IAppMessenger"/> qui passe par MediatR.
/// </summary>
public sealed class AppMessenger(ISender sender) : IAppMessenger
{
    public Task<AppResult<TResponse>> SendAsync<TResponse>(IAppQuery<TResponse> query, CancellationToken cancellationToken = default)
        => sender.Send(query, cancellationToken);
}
