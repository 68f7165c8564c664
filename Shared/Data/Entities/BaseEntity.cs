namespace Shared.Data.Entities;

/// <summary>
/// Base of every entity kept in the database: an int key the database generates.
/// </summary>
public abstract class BaseEntity
{
    public int Id { get; set; }
}
