using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250603141205_AddPackSpecLevel")]
    public partial class AddPackSpecLevel : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "pack_spec_levels",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PackSpecId = table.Column<int>(type: "INTEGER", nullable: false),
                    LevelNumber = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_pack_spec_levels", x => x.Id);
                    table.ForeignKey(
                        name: "FK_pack_spec_levels_pack_specs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "pack_specs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.AddColumn<int>(
                name: "PackSpecLevelId",
                table: "pack_spec_materials",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_pack_spec_levels_PackSpecId",
                table: "pack_spec_levels",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_pack_spec_materials_PackSpecLevelId",
                table: "pack_spec_materials",
                column: "PackSpecLevelId");

            migrationBuilder.AddForeignKey(
                name: "FK_pack_spec_materials_pack_spec_levels_PackSpecLevelId",
                table: "pack_spec_materials",
                column: "PackSpecLevelId",
                principalTable: "pack_spec_levels",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_pack_spec_materials_pack_spec_levels_PackSpecLevelId",
                table: "pack_spec_materials");

            migrationBuilder.Sql("UPDATE pack_spec_materials SET PackSpecLevelId = NULL;");

            migrationBuilder.DropTable(
                name: "pack_spec_levels");

            migrationBuilder.DropIndex(
                name: "IX_pack_spec_materials_PackSpecLevelId",
                table: "pack_spec_materials");

            migrationBuilder.DropColumn(
                name: "PackSpecLevelId",
                table: "pack_spec_materials");
        }
    }
}
