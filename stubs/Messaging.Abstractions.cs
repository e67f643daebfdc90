// Stand-in pour le framework GallaTor, non publié : queries et gestionnaires, appelés par MediatR.
using GallaTor.Domain.Primitives;
using MediatR;

namespace GallaTor.Messaging.Abstractions;

/// <summary>
/// Query dont la réponse est un <see cref="AppResult{T}"/> de <typeparamref name="TResponse"/>.
/// </summary>
public interface IAppQuery<TResponse> : IRequest<AppResult<TResponse>>;

/// <summary>
/// Gestionnaire d'une query, appelé par MediatR.
/// </summary>
public interface IAppQueryHandler<TQuery, TResponse> : IRequestHandler<TQuery, AppResult<TResponse>>
    where TQuery : IAppQuery<TResponse>
{
    Task<AppResult<TResponse>> HandleAsync(TQuery query, CancellationToken cancellationToken);

    Task<AppResult<TResponse>> IRequestHandler<TQuery, AppResult<TResponse>>.Handle(TQuery request, CancellationToken cancellationToken)
        => HandleAsync(request, cancellationToken);
}
