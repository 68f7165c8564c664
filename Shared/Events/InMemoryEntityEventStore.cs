using Shared.Events.Interfaces;

namespace Shared.Events;

/// <summary>
/// Keeps the appended events in memory, in the order they were appended.
/// </summary>
public class InMemoryEntityEventStore : IEntityEventStore
{
    private readonly List<EntityEvent> _events = new();

    public IReadOnlyList<EntityEvent> Events => _events;

    public Task AppendAsync(EntityEvent entityEvent)
    {
        _events.Add(entityEvent);
        return Task.CompletedTask;
    }
}
