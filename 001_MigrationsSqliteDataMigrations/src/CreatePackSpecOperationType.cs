using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

public partial class CreatePackSpecOperationType : Migration
{
    /// <summary>
    /// EF Core creates migrations by reflection, needing a public parameterless constructor.
    /// </summary>
    public CreatePackSpecOperationType()
    {
    }
}
