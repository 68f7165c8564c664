/*
 * Renames the seeded screen with Id 1 from EggTransportTerminalScreen to EggTransportScreen, and
 * Down writes the old name back to the same row.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class RenameEggTransportTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row is matched by the key alone, so whatever name Id 1 holds now is replaced.
            migrationBuilder.UpdateData(
                table: "screens",
                keyColumns: new[] { "Id" },
                keyColumnTypes: new[] { "INTEGER" },
                keyValues: new object[] { 1 },
                columns: new[] { "Name" },
                columnTypes: new[] { "TEXT" },
                values: new object[] { "EggTransportScreen" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Writes back the name that the SQL Server InitialCreate also seeds for screen 1.
            migrationBuilder.UpdateData(
                table: "screens",
                keyColumns: new[] { "Id" },
                keyColumnTypes: new[] { "INTEGER" },
                keyValues: new object[] { 1 },
                columns: new[] { "Name" },
                columnTypes: new[] { "TEXT" },
                values: new object[] { "EggTransportTerminalScreen" });
        }
    }
}
