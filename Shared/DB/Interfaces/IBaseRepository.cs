using Shared.Data.Entities;

namespace Shared.DB.Interfaces;

/// <summary>
/// Reads and stages changes of one entity type. Nothing is saved until the context saves.
/// </summary>
public interface IBaseRepository<T> where T : BaseEntity
{
    Task<List<T>> GetAllAsync();

    Task<T?> GetByIdAsync(int id);

    void Add(T entity);

    void Remove(T entity);
}
