/*
 * Takes pack_spec_materials off its own PackSpecId and LevelNumber columns, so each material
 * reaches its pack spec only through PackSpecLevelId. Up drops the foreign key and the index
 * before the columns they name. Down adds both columns back, fills them from the linked
 * pack_spec_levels row, and only then rebuilds the index and the foreign key.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
public partial class RemovePackSpecIdAndLevelNumberFromPackSpecMaterial : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Removed before the column because both the key and the index refer to PackSpecId.
        migrationBuilder.DropForeignKey(
            name: "FK_pack_spec_materials_pack_specs_PackSpecId",
            table: "pack_spec_materials");

        migrationBuilder.DropIndex(
            name: "IX_pack_spec_materials_PackSpecId",
            table: "pack_spec_materials");

        migrationBuilder.DropColumn(
            name: "PackSpecId",
            table: "pack_spec_materials");

        migrationBuilder.DropColumn(
            name: "LevelNumber",
            table: "pack_spec_materials");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Not null with default 0, so every existing row gets a value until the UPDATE below
        // overwrites it.
        migrationBuilder.AddColumn<int>(
            name: "PackSpecId",
            table: "pack_spec_materials",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        migrationBuilder.AddColumn<int>(
            name: "LevelNumber",
            table: "pack_spec_materials",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        // Copies each material's values from the level its PackSpecLevelId points to; a material
        // with a null PackSpecLevelId, or one that matches no level, keeps 0 in both columns.
        migrationBuilder.Sql(
            @"UPDATE pack_spec_materials SET PackSpecId = l.PackSpecId, LevelNumber = l.LevelNumber
              FROM pack_spec_levels AS l
              WHERE l.Id = pack_spec_materials.PackSpecLevelId;");

        migrationBuilder.CreateIndex(
            name: "IX_pack_spec_materials_PackSpecId",
            table: "pack_spec_materials",
            column: "PackSpecId");

        migrationBuilder.AddForeignKey(
            name: "FK_pack_spec_materials_pack_specs_PackSpecId",
            table: "pack_spec_materials",
            column: "PackSpecId",
            principalTable: "pack_specs",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);
    }
}
