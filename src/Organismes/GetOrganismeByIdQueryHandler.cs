/*
 * Looks up one organisme by identifier in the repository and returns it mapped to
 * OrganismeResponse, or a not-found failure when the repository returns null.
 */
using System.ComponentModel.DataAnnotations;
using Lordaren.Elevage.Ref.DTOs;
using Lordaren.Elevage.Ref.Errors;
using Lordaren.Elevage.Ref.Repositories;
using Lordaren.Ref.Messaging.Organismes;
using GallaTor.Domain.Primitives;
using GallaTor.Mapping;
using GallaTor.Messaging.Abstractions;

namespace Lordaren.Elevage.Ref.Organismes;

/// <summary>
/// Gestionnaire pour la query <see cref="GetOrganismeByIdQuery"/>.
/// </summary>
public sealed class GetOrganismeByIdQueryHandler(IOrganismeRepository organismeRepository, IMapper mapper) :
    IAppQueryHandler<GetOrganismeByIdQuery, OrganismeResponse>
{
    /// <inheritdoc />
    public async Task<AppResult<OrganismeResponse>> HandleAsync(GetOrganismeByIdQuery query, CancellationToken cancellationToken)
    {
        var organisme = await organismeRepository.GetByIdAsync(query.OrganismeId, cancellationToken);
        // A null result means no organisme has this id; the failure carries the requested id so
        // the error can identify it.
        if(organisme == null)
        {
            return AppResult.Failure<OrganismeResponse>(RefErrors.Organisme.NotFound(query.OrganismeId));
        }

        return AppResult.Success<OrganismeResponse>(mapper.Map<OrganismeResponse>(organisme));
    }
}
