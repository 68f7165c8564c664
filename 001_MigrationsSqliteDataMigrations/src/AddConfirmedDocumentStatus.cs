using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250616151654_AddConfirmedDocumentStatus")]
    public partial class AddConfirmedDocumentStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.InsertData(
                table: "document_statuses",
                columns: new[] { "Id", "Name" },
                columnTypes: new[] { "INTEGER", "TEXT" },
                values: new object[] { 3, "Confirmed" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData(
                table: "document_statuses",
                keyColumn: "Id",
                keyColumnType: "INTEGER",
                keyValue: 3);
        }
    }
}
