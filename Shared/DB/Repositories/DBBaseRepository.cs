using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;
using Shared.Data.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

/// <summary>
/// Repository over the context's set of T. Add and Remove only stage the change.
/// </summary>
public class DBBaseRepository<T> : IBaseRepository<T> where T : BaseEntity
{
    private readonly DbSet<T> _set;

    public DBBaseRepository(AppDbContext dbContext)
    {
        _set = dbContext.Set<T>();
    }

    public Task<List<T>> GetAllAsync() => _set.ToListAsync();

    public async Task<T?> GetByIdAsync(int id) => await _set.FindAsync(id);

    public void Add(T entity) => _set.Add(entity);

    public void Remove(T entity) => _set.Remove(entity);
}
