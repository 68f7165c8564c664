/*
 * Builds the starting SQLite schema for the app: products and their packagings, document types and
 * statuses, documents with their status history, lines and line allocations, egg sizes, pack specs
 * with materials, screens and production states. Up creates parent tables before the tables whose
 * foreign keys point at them, seeds two document statuses and one screen, and then indexes the
 * foreign key columns and the document type columns. Down drops the same tables in the reverse
 * order of those dependencies.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250429120000_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // products comes first because product_packagings points at it. Sqlite:Autoincrement
            // makes Id an AUTOINCREMENT key, so SQLite does not hand out the id of a deleted row
            // again.
            migrationBuilder.CreateTable(
                name: "products",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_products", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "product_packagings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ProductId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_product_packagings", x => x.Id);
                    // Cascade: deleting a product also deletes the packaging rows that point at
                    // it.
                    table.ForeignKey(
                        name: "FK_product_packagings_products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Code gets a unique index and OperationType a non-unique one further down, so two
            // types cannot share a Code, but many can share one OperationType. OperationType is
            // free TEXT here, with no key to another table.
            migrationBuilder.CreateTable(
                name: "document_types",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    OperationType = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_document_types", x => x.Id);
                });

            // The status ids are fixed values that the code refers to, so they are not generated.
            migrationBuilder.CreateTable(
                name: "document_statuses",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the explicit id, so the Draft and Posted rows seeded below keep
                    // ids 1 and 2 in every database built by this migration.
                    table.PrimaryKey("PK_document_statuses", x => x.Id);
                });

            // documents must follow document_statuses, which its StatusId references. SQLite has
            // no date type, so CreatedAt is kept as TEXT.
            migrationBuilder.CreateTable(
                name: "documents",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    StatusId = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_documents", x => x.Id);
                    // Restrict: a status that any document still uses cannot be deleted; the
                    // delete fails rather than removing those documents.
                    table.ForeignKey(
                        name: "FK_documents_document_statuses_StatusId",
                        column: x => x.StatusId,
                        principalTable: "document_statuses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // History of status changes: each row ties one document to one status at ChangedAt, so
            // a document can have many rows.
            migrationBuilder.CreateTable(
                name: "document_status_changes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DocumentId = table.Column<int>(type: "INTEGER", nullable: false),
                    StatusId = table.Column<int>(type: "INTEGER", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_document_status_changes", x => x.Id);
                    // Deleting a document removes its status history with it.
                    table.ForeignKey(
                        name: "FK_document_status_changes_documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "documents",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // As for documents, a status named in any history row cannot be deleted.
                    table.ForeignKey(
                        name: "FK_document_status_changes_document_statuses_StatusId",
                        column: x => x.StatusId,
                        principalTable: "document_statuses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Quantity is REAL, so fractional amounts such as 2.5 are stored as they are.
            migrationBuilder.CreateTable(
                name: "document_lines",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DocumentId = table.Column<int>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_document_lines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_document_lines_documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "documents",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Allocations cascade from lines and lines cascade from documents, so deleting one
            // document removes its lines and then their allocations in one chain.
            migrationBuilder.CreateTable(
                name: "document_line_allocations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DocumentLineId = table.Column<int>(type: "INTEGER", nullable: false),
                    Quantity = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_document_line_allocations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_document_line_allocations_document_lines_DocumentLineId",
                        column: x => x.DocumentLineId,
                        principalTable: "document_lines",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // egg_sizes stands alone here: no foreign keys in or out.
            migrationBuilder.CreateTable(
                name: "egg_sizes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_egg_sizes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "pack_specs",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_pack_specs", x => x.Id);
                });

            // LevelNumber is a plain integer with no key to another table; a material belongs to
            // its pack spec only through PackSpecId.
            migrationBuilder.CreateTable(
                name: "pack_spec_materials",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    PackSpecId = table.Column<int>(type: "INTEGER", nullable: false),
                    LevelNumber = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_pack_spec_materials", x => x.Id);
                    // Deleting a pack spec deletes its materials.
                    table.ForeignKey(
                        name: "FK_pack_spec_materials_pack_specs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "pack_specs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // screens has no foreign keys; its single row is seeded below.
            migrationBuilder.CreateTable(
                name: "screens",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_screens", x => x.Id);
                });

            // Unlike the other tables, this name is not lower-case, so its primary key is
            // PK_ProductionStates and Down must drop it under the same spelling.
            migrationBuilder.CreateTable(
                name: "ProductionStates",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionStates", x => x.Id);
                });

            // Seeding runs after all tables exist. Because documents.StatusId and
            // document_status_changes.StatusId must match a row here, a document can only hold
            // status 1 or 2 until more statuses are inserted.
            migrationBuilder.InsertData(
                table: "document_statuses",
                columns: new[] { "Id", "Name" },
                columnTypes: new[] { "INTEGER", "TEXT" },
                values: new object[,]
                {
                    { 1, "Draft" },
                    { 2, "Posted" }
                });

            // The single-row form of InsertData. Because screens.Id is AUTOINCREMENT, inserting id
            // 1 explicitly moves SQLite's sequence to 1, so the next generated screen id is 2.
            migrationBuilder.InsertData(
                table: "screens",
                columns: new[] { "Id", "Name" },
                columnTypes: new[] { "INTEGER", "TEXT" },
                values: new object[] { 1, "EggTransportTerminalScreen" });

            // SQLite does not index foreign key columns itself. Without these indexes, joins from
            // a parent and each cascade or restrict check on a parent delete would scan the whole
            // child table.
            migrationBuilder.CreateIndex(
                name: "IX_product_packagings_ProductId",
                table: "product_packagings",
                column: "ProductId");

            // unique: inserting a second document type with an existing Code fails. With SQLite's
            // default BINARY collation, "A" and "a" count as different codes.
            migrationBuilder.CreateIndex(
                name: "IX_document_types_Code",
                table: "document_types",
                column: "Code",
                unique: true);

            // Non-unique, so it only speeds lookups of document types by OperationType.
            migrationBuilder.CreateIndex(
                name: "IX_document_types_OperationType",
                table: "document_types",
                column: "OperationType");

            // Besides joins, this index serves the restrict check made when a document status is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_documents_StatusId",
                table: "documents",
                column: "StatusId");

            // Used by the cascade that removes a document's history when the document is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_document_status_changes_DocumentId",
                table: "document_status_changes",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_document_status_changes_StatusId",
                table: "document_status_changes",
                column: "StatusId");

            // Used by the cascade from documents to document_lines.
            migrationBuilder.CreateIndex(
                name: "IX_document_lines_DocumentId",
                table: "document_lines",
                column: "DocumentId");

            // Used by the cascade from document_lines to document_line_allocations.
            migrationBuilder.CreateIndex(
                name: "IX_document_line_allocations_DocumentLineId",
                table: "document_line_allocations",
                column: "DocumentLineId");

            // Used by the cascade from pack_specs to pack_spec_materials.
            migrationBuilder.CreateIndex(
                name: "IX_pack_spec_materials_PackSpecId",
                table: "pack_spec_materials",
                column: "PackSpecId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops tables that nothing references first, so no table is dropped while
            // another table still points at it. The indexes go with their tables, so Down never
            // drops indexes on its own.
            migrationBuilder.DropTable(
                name: "ProductionStates");

            migrationBuilder.DropTable(
                name: "screens");

            // Materials before pack_specs, the table they point at.
            migrationBuilder.DropTable(
                name: "pack_spec_materials");

            migrationBuilder.DropTable(
                name: "pack_specs");

            migrationBuilder.DropTable(
                name: "egg_sizes");

            // Allocations before lines, since each allocation points at a line.
            migrationBuilder.DropTable(
                name: "document_line_allocations");

            migrationBuilder.DropTable(
                name: "document_lines");

            // Status history and lines both point at documents, so they go before it.
            migrationBuilder.DropTable(
                name: "document_status_changes");

            migrationBuilder.DropTable(
                name: "documents");

            // Statuses after documents and history, the two tables that reference them; the seeded
            // rows go with the table.
            migrationBuilder.DropTable(
                name: "document_statuses");

            migrationBuilder.DropTable(
                name: "document_types");

            // Packagings before products, the last parent table.
            migrationBuilder.DropTable(
                name: "product_packagings");

            migrationBuilder.DropTable(
                name: "products");
        }
    }
}
