/*
 * Entity Framework Core migration that renames the document_types column OperationType to
 * OperationTypeCode, renames its index to match, and swaps the unique index on Code alone for a
 * unique index on the pair (OperationTypeCode, Code); Down undoes each step in reverse.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250616171436_RenameOperationTypeToOperationTypeCodeInDocumentType")]
    public partial class RenameOperationTypeToOperationTypeCodeInDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping uniqueness on Code alone lets one Code repeat under different operation
            // type codes.
            migrationBuilder.DropIndex(
                name: "IX_document_types_Code",
                table: "document_types");

            migrationBuilder.RenameColumn(
                name: "OperationType",
                table: "document_types",
                newName: "OperationTypeCode");

            migrationBuilder.RenameIndex(
                name: "IX_document_types_OperationType",
                table: "document_types",
                newName: "IX_document_types_OperationTypeCode");

            // Example: Code "A" may exist under two operation type codes, but only once under
            // each.
            migrationBuilder.CreateIndex(
                name: "IX_document_types_OperationTypeCode_Code",
                table: "document_types",
                columns: new[] { "OperationTypeCode", "Code" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The composite index names OperationTypeCode, so it is removed before that column is
            // renamed back.
            migrationBuilder.DropIndex(
                name: "IX_document_types_OperationTypeCode_Code",
                table: "document_types");

            migrationBuilder.RenameColumn(
                name: "OperationTypeCode",
                table: "document_types",
                newName: "OperationType");

            migrationBuilder.RenameIndex(
                name: "IX_document_types_OperationTypeCode",
                table: "document_types",
                newName: "IX_document_types_OperationType");

            // This fails if rows added after Up share a Code under different operation type codes.
            migrationBuilder.CreateIndex(
                name: "IX_document_types_Code",
                table: "document_types",
                column: "Code",
                unique: true);
        }
    }
}
