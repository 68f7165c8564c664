/*
 * An Entity Framework Core migration that adds a nullable integer ProductPackagingId column to
 * both DocumentLineAllocations and DocumentLines, indexes each, and links each to
 * ProductPackagings.Id with cascading delete. Down removes the same objects in reverse order:
 * foreign keys, then indexes, then columns.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711115551_AddProductPackagingIdToDocumentLineAndDocumentLineAllocation")]
    public partial class AddProductPackagingIdToDocumentLineAndDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows receive NULL and need no default value or
            // backfill.
            migrationBuilder.AddColumn<int>(
                name: "ProductPackagingId",
                table: "DocumentLineAllocations",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ProductPackagingId",
                table: "DocumentLines",
                type: "int",
                nullable: true);

            // Indexing the foreign key column speeds joins to ProductPackagings and the lookups
            // SQL Server runs when a referenced packaging row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_ProductPackagingId",
                table: "DocumentLineAllocations",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_ProductPackagingId",
                table: "DocumentLines",
                column: "ProductPackagingId");

            // With Cascade, deleting a ProductPackagings row also deletes every allocation
            // pointing at it; rows with NULL in the column are unaffected.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_ProductPackagings_ProductPackagingId",
                table: "DocumentLineAllocations",
                column: "ProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // The same cascade rule applies to DocumentLines.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_ProductPackagings_ProductPackagingId",
                table: "DocumentLines",
                column: "ProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Constraints and indexes are dropped before the columns because SQL Server refuses to
            // drop a column that an index or constraint still references.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_ProductPackagings_ProductPackagingId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_ProductPackagings_ProductPackagingId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_ProductPackagingId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_ProductPackagingId",
                table: "DocumentLines");

            // Dropping the columns discards any packaging ids stored since Up ran.
            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "DocumentLines");
        }
    }
}
