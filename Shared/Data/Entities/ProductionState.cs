namespace Shared.Data.Entities;

/// <summary>
/// A named production state, stored in the ProductionStates table.
/// </summary>
public class ProductionState : BaseEntity
{
    public string Name { get; set; } = string.Empty;
}
