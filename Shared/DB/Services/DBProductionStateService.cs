/*
 * Provides database access for ProductionState entities by handing everything to the shared base
 * entity service; it adds no behaviour of its own.
 */
using Shared.Events.Interfaces;

using Shared.Data.DbContexts;
using Shared.Data.Entities;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Service for managing ProductionState entities in the database context.
/// </summary>
public class DBProductionStateService : DBBaseEntityService<ProductionState>, IProductionStateService
{
    /// <summary>
    /// Passes the context, the production-state repository as the base repository, and the event
    /// store straight to the base constructor, so all work is done by the base class.
    /// </summary>
    public DBProductionStateService(
		AppDbContext dbContext,
        IProductionStateRepository productionStateRepository,
        IEntityEventStore entityEventStore
    ) : base(
        dbContext: dbContext,
        baseRepository: productionStateRepository,
        entityEventStore: entityEventStore
    ) {}
}
