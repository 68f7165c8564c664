using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250612104113_RemovePackSpecIdAndLevelNumberFromPackSpecMaterial")]
    public partial class RemovePackSpecIdAndLevelNumberFromPackSpecMaterial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_PackSpecMaterials_PackSpecs_PackSpecId",
                table: "PackSpecMaterials");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecMaterials_PackSpecId",
                table: "PackSpecMaterials");

            migrationBuilder.DropColumn(
                name: "PackSpecId",
                table: "PackSpecMaterials");

            migrationBuilder.DropColumn(
                name: "LevelNumber",
                table: "PackSpecMaterials");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "PackSpecId",
                table: "PackSpecMaterials",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "LevelNumber",
                table: "PackSpecMaterials",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // The columns are only added earlier in the same script batch, so the statement is
            // compiled when it runs.
            migrationBuilder.Sql(
                @"EXEC(N'UPDATE m SET m.PackSpecId = l.PackSpecId, m.LevelNumber = l.LevelNumber
                  FROM PackSpecMaterials AS m
                  INNER JOIN PackSpecLevels AS l ON l.Id = m.PackSpecLevelId;');");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_PackSpecId",
                table: "PackSpecMaterials",
                column: "PackSpecId");

            migrationBuilder.AddForeignKey(
                name: "FK_PackSpecMaterials_PackSpecs_PackSpecId",
                table: "PackSpecMaterials",
                column: "PackSpecId",
                principalTable: "PackSpecs",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
