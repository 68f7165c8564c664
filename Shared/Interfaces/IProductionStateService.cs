using Shared.Data.Entities;

namespace Shared.Interfaces;

/// <summary>
/// Lists, gets, creates, updates and deletes ProductionState records.
/// </summary>
public interface IProductionStateService
{
    Task<List<ProductionState>> GetAllAsync();

    Task<ProductionState?> GetByIdAsync(int id);

    Task<ProductionState> CreateAsync(ProductionState productionState);

    Task<bool> UpdateAsync(ProductionState productionState);

    Task<bool> DeleteAsync(int id);
}
