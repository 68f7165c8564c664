namespace Shared.Events;

public enum EntityChange
{
    Created,
    Updated,
    Deleted
}

/// <summary>
/// A saved change of one entity: which entity, which record, what happened and when (UTC).
/// </summary>
public record EntityEvent(string EntityName, int EntityId, EntityChange Change, DateTime OccurredAt);
