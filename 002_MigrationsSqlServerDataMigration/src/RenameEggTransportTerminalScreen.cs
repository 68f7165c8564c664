using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Migrations.SqlServer.Data.Migrations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

[DbContext(typeof(AppDbContext))]
[Migration("20250506153802_RenameEggTransportTerminalScreen")]
public partial class RenameEggTransportTerminalScreen : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.UpdateData(
            table: "Screens",
            keyColumns: new[] { "Id" },
            keyColumnTypes: new[] { "int" },
            keyValues: new object[] { 1 },
            columns: new[] { "Name" },
            columnTypes: new[] { "nvarchar(max)" },
            values: new object[] { "EggTransportScreen" });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.UpdateData(
            table: "Screens",
            keyColumns: new[] { "Id" },
            keyColumnTypes: new[] { "int" },
            keyValues: new object[] { 1 },
            columns: new[] { "Name" },
            columnTypes: new[] { "nvarchar(max)" },
            values: new object[] { "EggTransportTerminalScreen" });
    }
}
