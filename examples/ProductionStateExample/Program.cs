using Microsoft.EntityFrameworkCore;
using Migrations.Sqlite.Data;
using Shared.Data.Entities;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events;

// Opens app.db through the SQLite design-time factory, brings it to the latest migration, and
// runs DBProductionStateService over one ProductionState per name given on the command line:
// creates them all, renames the first, deletes the last, then prints the states and the events.
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project examples/ProductionStateExample -- <name> [<name> ...]");
    return 1;
}

using var dbContext = new AppDbContextFactory().CreateDbContext([]);
dbContext.Database.Migrate();

var events = new InMemoryEntityEventStore();
var service = new DBProductionStateService(dbContext, new DBProductionStateRepository(dbContext), events);

var created = new List<ProductionState>();
foreach (var name in args)
{
    created.Add(await service.CreateAsync(new ProductionState { Name = name }));
}

await service.UpdateAsync(new ProductionState { Id = created[0].Id, Name = created[0].Name + " (renamed)" });
await service.DeleteAsync(created[^1].Id);

Console.WriteLine("Production states:");
foreach (var state in await service.GetAllAsync())
{
    Console.WriteLine($"  {state.Id}: {state.Name}");
}

Console.WriteLine("Events:");
foreach (var entityEvent in events.Events)
{
    Console.WriteLine($"  {entityEvent.OccurredAt:u} {entityEvent.Change} {entityEvent.EntityName} {entityEvent.EntityId}");
}

return 0;
