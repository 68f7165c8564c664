/*
 * An EF Core migration that adds a pack_spec_operation_types table tying each operation type code
 * to a row in pack_specs. Up creates the table, its foreign key and an index on PackSpecId, and
 * Down drops the table again.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

public partial class CreatePackSpecOperationType : Migration
{
    public CreatePackSpecOperationType()
    {
    }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Each row holds one code for one pack spec, so a pack spec can own several codes.
        migrationBuilder.CreateTable(
            name: "pack_spec_operation_types",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                PackSpecId = table.Column<int>(type: "INTEGER", nullable: false),
                OperationTypeCode = table.Column<string>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_pack_spec_operation_types", x => x.Id);
                // Cascade means deleting a pack_specs row also deletes every code row that points
                // at it.
                table.ForeignKey(
                    name: "FK_pack_spec_operation_types_pack_specs_PackSpecId",
                    column: x => x.PackSpecId,
                    principalTable: "pack_specs",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // The index on PackSpecId speeds up finding the codes of a given pack spec.
        migrationBuilder.CreateIndex(
            name: "IX_pack_spec_operation_types_PackSpecId",
            table: "pack_spec_operation_types",
            column: "PackSpecId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table removes its index and foreign key along with all stored codes.
        migrationBuilder.DropTable(
            name: "pack_spec_operation_types");
    }
}
