using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable
namespace Migrations.SqlServer.Data.Migrations
{
[DbContext(typeof(AppDbContext))]
[Migration("20250616151710_AddConfirmedDocumentStatus")]
public partial class AddConfirmedDocumentStatus : Migration
{
protected override void Up(MigrationBuilder migrationBuilder)
{
migrationBuilder.InsertData(
    table: "DocumentStatuses",
    columns: new[] { "Id", "Name" },
    columnTypes: new[] { "int", "nvarchar(max)" },
    values: new object[] { 3, "Confirmed" });
}

protected override void Down(MigrationBuilder migrationBuilder)
{
migrationBuilder.DeleteData(
    table: "DocumentStatuses",
    keyColumn: "Id",
    keyColumnType: "int",
    keyValue: 3);
}
}
}
