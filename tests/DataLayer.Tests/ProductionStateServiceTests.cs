/*
 * Tests the production state service against an SQLite database held in memory, with an in-memory
 * event store that records each entity event the service raises. The constructor opens one
 * connection and hands it to the context for the whole test. EnsureCreated builds the tables from
 * the model, and the service and its repository share that context. Each test checks both the
 * stored rows and the ordered list of recorded events.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;
using Shared.Data.Entities;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events;

namespace DataLayer.Tests;

public sealed class ProductionStateServiceTests : IDisposable
{
    /// <summary>
    /// An in-memory SQLite database lasts only while this connection stays open, so it is opened in
    /// the constructor and disposed last.
    /// </summary>
    private readonly SqliteConnection _connection = new("Data Source=:memory:");
    private readonly AppDbContext _context;
    private readonly InMemoryEntityEventStore _events = new();
    private readonly DBProductionStateService _service;

    public ProductionStateServiceTests()
    {
        _connection.Open();
        _context = new AppDbContext(new DbContextOptionsBuilder<AppDbContext>().UseSqlite(_connection).Options);
        _context.Database.EnsureCreated();
        // The service and the repository get the same context, so what one tracks or saves the
        // other sees.
        _service = new DBProductionStateService(_context, new DBProductionStateRepository(_context), _events);
    }

    public void Dispose()
    {
        _context.Dispose();
        _connection.Dispose();
    }

    [Fact]
    public async Task Creates_updates_and_deletes_states_with_one_event_per_saved_change()
    {
        var washing = await _service.CreateAsync(new ProductionState { Name = "Washing" });
        var grading = await _service.CreateAsync(new ProductionState { Name = "Grading" });

        Assert.True(await _service.UpdateAsync(new ProductionState { Id = washing.Id, Name = "Drying" }));
        Assert.True(await _service.DeleteAsync(grading.Id));

        // Single fails unless exactly one row remains, so it proves the delete removed grading and
        // the update added no row.
        var stored = Assert.Single(await _service.GetAllAsync());
        Assert.Equal((washing.Id, "Drying"), (stored.Id, stored.Name));
        Assert.Equal("Drying", (await _service.GetByIdAsync(washing.Id))!.Name);
        Assert.Null(await _service.GetByIdAsync(grading.Id));
        // The sequence is compared in order: each successful create, update and delete gives
        // exactly one event, in call order.
        Assert.Equal(
            new[]
            {
                (nameof(ProductionState), washing.Id, EntityChange.Created),
                (nameof(ProductionState), grading.Id, EntityChange.Created),
                (nameof(ProductionState), washing.Id, EntityChange.Updated),
                (nameof(ProductionState), grading.Id, EntityChange.Deleted),
            },
            _events.Events.Select(e => (e.EntityName, e.EntityId, e.Change)));
    }

    [Fact]
    public async Task Update_and_delete_of_an_unknown_id_change_nothing_and_return_false()
    {
        var washing = await _service.CreateAsync(new ProductionState { Name = "Washing" });

        // washing is the only row, so washing.Id + 1 names no stored state.
        Assert.False(await _service.UpdateAsync(new ProductionState { Id = washing.Id + 1, Name = "Drying" }));
        Assert.False(await _service.DeleteAsync(washing.Id + 1));

        // Clearing tracked entities makes the query return the stored values, not an instance the
        // failed update could have changed in memory.
        _context.ChangeTracker.Clear();
        var stored = Assert.Single(await _service.GetAllAsync());
        Assert.Equal((washing.Id, "Washing"), (stored.Id, stored.Name));
        // Only the create's event exists, so the failed update and delete raised none.
        Assert.Equal(EntityChange.Created, Assert.Single(_events.Events).Change);
    }
}
