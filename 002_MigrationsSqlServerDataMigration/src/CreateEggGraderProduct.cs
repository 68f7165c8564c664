/*
 * Entity Framework Core migration for SQL Server that adds an EggGraderProducts table, whose rows
 * each point at a Products row through ProductId. Up creates the table, its foreign key and an
 * index; Down reverses it by dropping the table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable

namespace Migrations.SqlServer.Data.Migrations;
[DbContext(typeof(AppDbContext))]
[Migration("20250710145710_CreateEggGraderProduct")]
public partial class CreateEggGraderProduct : Migration
{
    public CreateEggGraderProduct() { }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "EggGraderProducts",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                ProductId = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderProducts", x => x.Id);
                // With cascade, deleting a Products row also deletes every EggGraderProducts row
                // that references it.
                table.ForeignKey(
                    name: "FK_EggGraderProducts_Products_ProductId",
                    column: x => x.ProductId,
                    principalTable: "Products",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // The index is not unique, so one product may appear in several rows.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProducts_ProductId",
            table: "EggGraderProducts",
            column: "ProductId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also removes its key and index, so no separate drops are needed.
        migrationBuilder.DropTable(
            name: "EggGraderProducts");
    }
}
