using Shared.Data.DbContexts;
using Shared.Data.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

/// <summary>
/// Repository of ProductionState records; all behaviour comes from DBBaseRepository.
/// </summary>
public class DBProductionStateRepository : DBBaseRepository<ProductionState>, IProductionStateRepository
{
    public DBProductionStateRepository(AppDbContext dbContext) : base(dbContext) {}
}
