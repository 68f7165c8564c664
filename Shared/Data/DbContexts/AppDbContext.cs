using Microsoft.EntityFrameworkCore;
using Shared.Data.Entities;

namespace Shared.Data.DbContexts;

/// <summary>
/// The application's database context. The migrations change their other tables through
/// MigrationBuilder, so only ProductionStates is mapped here.
/// </summary>
public class AppDbContext : DbContext
{
    public AppDbContext(DbContextOptions<AppDbContext> options) : base(options) {}

    public DbSet<ProductionState> ProductionStates => Set<ProductionState>();
}
