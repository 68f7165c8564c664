namespace Shared.Events.Interfaces;

/// <summary>
/// Receives one event for each saved change of an entity.
/// </summary>
public interface IEntityEventStore
{
    Task AppendAsync(EntityEvent entityEvent);
}
