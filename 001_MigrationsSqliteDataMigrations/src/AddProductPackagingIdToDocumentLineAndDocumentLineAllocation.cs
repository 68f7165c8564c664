using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable

#pragma warning disable CA1861 // Avoid constant arrays as arguments
#pragma warning disable IDE1006

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711115522_AddProductPackagingIdToDocumentLineAndDocumentLineAllocation")]
    public partial class AddProductPackagingIdToDocumentLineAndDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows stay valid; they have no packaging until one is set.
            migrationBuilder.AddColumn<int>(
                name: "ProductPackagingId",
                table: "document_line_allocations",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ProductPackagingId",
                table: "document_lines",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_document_line_allocations_ProductPackagingId",
                table: "document_line_allocations",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_document_lines_ProductPackagingId",
                table: "document_lines",
                column: "ProductPackagingId");

            migrationBuilder.AddForeignKey(
                name: "FK_document_line_allocations_product_packagings_ProductPackagingId",
                table: "document_line_allocations",
                column: "ProductPackagingId",
                principalTable: "product_packagings",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_document_lines_product_packagings_ProductPackagingId",
                table: "document_lines",
                column: "ProductPackagingId",
                principalTable: "product_packagings",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_document_line_allocations_product_packagings_ProductPackagingId",
                table: "document_line_allocations");

            migrationBuilder.DropForeignKey(
                name: "FK_document_lines_product_packagings_ProductPackagingId",
                table: "document_lines");

            migrationBuilder.DropIndex(
                name: "IX_document_line_allocations_ProductPackagingId",
                table: "document_line_allocations");

            migrationBuilder.DropIndex(
                name: "IX_document_lines_ProductPackagingId",
                table: "document_lines");

            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "document_line_allocations");

            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "document_lines");
        }
    }
}
