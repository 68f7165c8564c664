using Shared.Data.DbContexts;
using Shared.Data.Entities;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Lists, gets, creates, updates and deletes entities of type T, and appends one event for each
/// change once that change is saved.
/// </summary>
public class DBBaseEntityService<T> where T : BaseEntity
{
    private readonly AppDbContext _dbContext;
    private readonly IBaseRepository<T> _baseRepository;
    private readonly IEntityEventStore _entityEventStore;

    public DBBaseEntityService(
        AppDbContext dbContext,
        IBaseRepository<T> baseRepository,
        IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _baseRepository = baseRepository;
        _entityEventStore = entityEventStore;
    }

    public Task<List<T>> GetAllAsync() => _baseRepository.GetAllAsync();

    public Task<T?> GetByIdAsync(int id) => _baseRepository.GetByIdAsync(id);

    public async Task<T> CreateAsync(T entity)
    {
        _baseRepository.Add(entity);
        await SaveAndAppendAsync(entity, EntityChange.Created);
        return entity;
    }

    /// <summary>
    /// Copies the values of <paramref name="entity"/> onto the stored record with its Id.
    /// Returns false, and changes nothing, when no record has that Id.
    /// </summary>
    public async Task<bool> UpdateAsync(T entity)
    {
        var stored = await _baseRepository.GetByIdAsync(entity.Id);
        if (stored is null)
        {
            return false;
        }

        _dbContext.Entry(stored).CurrentValues.SetValues(entity);
        await SaveAndAppendAsync(stored, EntityChange.Updated);
        return true;
    }

    /// <summary>
    /// Returns false, and changes nothing, when no record has that Id.
    /// </summary>
    public async Task<bool> DeleteAsync(int id)
    {
        var stored = await _baseRepository.GetByIdAsync(id);
        if (stored is null)
        {
            return false;
        }

        _baseRepository.Remove(stored);
        await SaveAndAppendAsync(stored, EntityChange.Deleted);
        return true;
    }

    private async Task SaveAndAppendAsync(T entity, EntityChange change)
    {
        await _dbContext.SaveChangesAsync();
        await _entityEventStore.AppendAsync(
            new EntityEvent(typeof(T).Name, entity.Id, change, DateTime.UtcNow));
    }
}
