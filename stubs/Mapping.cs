// Stand-in pour le framework GallaTor, non publié : mapping d'objets, confié à Mapster.
using Mapster;

namespace GallaTor.Mapping;

/// <summary>
/// Mappe un objet, ou une liste d'objets, vers <typeparamref name="T"/>.
/// </summary>
public interface IMapper
{
    T Map<T>(object source);

    IReadOnlyCollection<T> MapList<T>(IEnumerable<object> source);
}

/// <summary>
/// <see cref="IMapper"/> qui passe par Mapster.
/// </summary>
public sealed class Mapper : IMapper
{
    public T Map<T>(object source) => source.Adapt<T>();

    public IReadOnlyCollection<T> MapList<T>(IEnumerable<object> source) => source.Select(Map<T>).ToList();
}
