/*
 * Builds the whole starting SQL Server schema for AppDbContext in one step. That schema holds the
 * product, document, pack spec, screen and production state tables in the default schema, a
 * document type catalogue in bsc and an operation table in fin. Up makes the two schemas first and
 * creates each principal table before any table whose foreign key points at it. It then seeds the
 * fixed status and screen rows and builds the indexes last. Down drops the tables in reverse
 * dependency order and leaves both schemas in place.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250429120010_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The bsc and fin tables below are created inside these schemas, so the schemas must
            // exist first; on SQL Server, EnsureSchema creates each one only when it is missing.
            migrationBuilder.EnsureSchema(
                name: "bsc");

            migrationBuilder.EnsureSchema(
                name: "fin");

            // The identity starts at 1 and steps by 1, so the first product gets Id 1 and the next
            // gets 2. StockTrackingType may be null here.
            migrationBuilder.CreateTable(
                name: "Products",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    StockTrackingType = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Products", x => x.Id);
                });

            // Each packaging belongs to one product, so Products has to be created before this
            // table can take its foreign key.
            migrationBuilder.CreateTable(
                name: "ProductPackagings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ProductId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductPackagings", x => x.Id);
                    // Deleting a product also deletes its packagings.
                    table.ForeignKey(
                        name: "FK_ProductPackagings_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Id has no identity annotation, so every status is inserted with an explicit Id, as
            // the seed rows 1 and 2 further down are.
            migrationBuilder.CreateTable(
                name: "DocumentStatuses",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentStatuses", x => x.Id);
                });

            // Every document must name an existing DocumentStatuses row through StatusId.
            // CreatedAt is required and stored as datetime2.
            migrationBuilder.CreateTable(
                name: "Documents",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    StatusId = table.Column<int>(type: "int", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Documents", x => x.Id);
                    // With Restrict, a status still used by any document cannot be deleted. The
                    // document has to be removed or moved to another status first.
                    table.ForeignKey(
                        name: "FK_Documents_DocumentStatuses_StatusId",
                        column: x => x.StatusId,
                        principalTable: "DocumentStatuses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Holds a history of status rows per document, each with the time in ChangedAt. It
            // depends on both Documents and DocumentStatuses, so it comes after them.
            migrationBuilder.CreateTable(
                name: "DocumentStatusChanges",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DocumentId = table.Column<int>(type: "int", nullable: false),
                    StatusId = table.Column<int>(type: "int", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentStatusChanges", x => x.Id);
                    // A document's history rows are deleted with the document.
                    table.ForeignKey(
                        name: "FK_DocumentStatusChanges_Documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With Restrict, a status that appears anywhere in a history cannot be
                    // deleted, even when no document holds it now.
                    table.ForeignKey(
                        name: "FK_DocumentStatusChanges_DocumentStatuses_StatusId",
                        column: x => x.StatusId,
                        principalTable: "DocumentStatuses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Quantity is float, SQL Server's 8-byte floating type, which matches the double
            // column type.
            migrationBuilder.CreateTable(
                name: "DocumentLines",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DocumentId = table.Column<int>(type: "int", nullable: false),
                    Quantity = table.Column<double>(type: "float", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentLines", x => x.Id);
                    // A document's lines are deleted with the document.
                    table.ForeignKey(
                        name: "FK_DocumentLines_Documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // No cascade from DocumentLines: once AddProductPackagingIdToDocumentLineAndDocumentLineAllocation
            // cascades from ProductPackagings to both tables, SQL Server refuses a second cascade path.
            migrationBuilder.CreateTable(
                name: "DocumentLineAllocations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DocumentLineId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentLineAllocations", x => x.Id);
                    // With Restrict, a line that has allocations cannot be deleted. The same holds
                    // for a document whose lines have allocations: the cascade to DocumentLines
                    // reaches this key and the delete fails.
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_DocumentLines_DocumentLineId",
                        column: x => x.DocumentLineId,
                        principalTable: "DocumentLines",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // This is the parent of both PackSpecLevels and PackSpecMaterials, so it is created
            // before them.
            migrationBuilder.CreateTable(
                name: "PackSpecs",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecs", x => x.Id);
                });

            // Levels belong to one pack spec and are deleted with it.
            migrationBuilder.CreateTable(
                name: "PackSpecLevels",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PackSpecId = table.Column<int>(type: "int", nullable: false),
                    LevelNumber = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecLevels", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackSpecLevels_PackSpecs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "PackSpecs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A material holds PackSpecId and LevelNumber directly, alongside an optional
            // PackSpecLevelId, so it can be stored before any level row is linked.
            migrationBuilder.CreateTable(
                name: "PackSpecMaterials",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PackSpecId = table.Column<int>(type: "int", nullable: false),
                    LevelNumber = table.Column<int>(type: "int", nullable: false),
                    PackSpecLevelId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecMaterials", x => x.Id);
                    // PackSpecs also cascades to PackSpecLevels. If the level key below cascaded
                    // too, materials would have two cascade paths from PackSpecs, and SQL Server
                    // would reject the table.
                    table.ForeignKey(
                        name: "FK_PackSpecMaterials_PackSpecs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "PackSpecs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // With Restrict, a level that a material still names cannot be deleted on its
                    // own.
                    table.ForeignKey(
                        name: "FK_PackSpecMaterials_PackSpecLevels_PackSpecLevelId",
                        column: x => x.PackSpecLevelId,
                        principalTable: "PackSpecLevels",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Screens needs only an Id and a name. The one seeded row, with Id 1, is inserted
            // further down.
            migrationBuilder.CreateTable(
                name: "Screens",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Screens", x => x.Id);
                });

            // This table backs AppDbContext's ProductionStates set. New states get identity Ids
            // starting at 1, and DBBaseRepository reads them back by that Id.
            migrationBuilder.CreateTable(
                name: "ProductionStates",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionStates", x => x.Id);
                });

            // HandlingUnitProductTable's key points here: only the key that it needs.
            migrationBuilder.CreateTable(
                name: "HandlingUnit",
                columns: table => new
                {
                    Id = table.Column<string>(type: "nvarchar(36)", maxLength: 36, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_HandlingUnit", x => x.Id);
                });

            // Unlike the default-schema tables, this table uses snake_case names and nvarchar(50)
            // limits. SQL Server rejects a code or operation_type longer than 50 characters.
            migrationBuilder.CreateTable(
                name: "cat_document_type",
                schema: "bsc",
                columns: table => new
                {
                    id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    code = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    operation_type = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_cat_document_type", x => x.id);
                });

            // operation_type has no foreign key to cat_document_type, so the two tables are tied
            // only by equal string values.
            migrationBuilder.CreateTable(
                name: "fin_operation",
                schema: "fin",
                columns: table => new
                {
                    id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    operation_type = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_fin_operation", x => x.id);
                });

            // Documents.StatusId can point only at Ids that exist here, and Draft and Posted are
            // the two present from the start.
            migrationBuilder.InsertData(
                table: "DocumentStatuses",
                columns: new[] { "Id", "Name" },
                columnTypes: new[] { "int", "nvarchar(max)" },
                values: new object[,]
                {
                    { 1, "Draft" },
                    { 2, "Posted" }
                });

            // This seeds the screen row with Id 1, the key that the rename migrations update by.
            migrationBuilder.InsertData(
                table: "Screens",
                columns: new[] { "Id", "Name" },
                columnTypes: new[] { "int", "nvarchar(max)" },
                values: new object[] { 1, "EggTransportTerminalScreen" });

            // Each foreign key column gets its own index, so checks that run from the principal
            // side and filters by the owner can find rows without scanning the dependent table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_ProductId",
                table: "ProductPackagings",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_StatusId",
                table: "Documents",
                column: "StatusId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_DocumentId",
                table: "DocumentStatusChanges",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_StatusId",
                table: "DocumentStatusChanges",
                column: "StatusId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_DocumentId",
                table: "DocumentLines",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DocumentLineId",
                table: "DocumentLineAllocations",
                column: "DocumentLineId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecLevels_PackSpecId",
                table: "PackSpecLevels",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_PackSpecId",
                table: "PackSpecMaterials",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_PackSpecLevelId",
                table: "PackSpecMaterials",
                column: "PackSpecLevelId");

            // One row per (operation_type, code): the same code may stand under several operation types.
            migrationBuilder.CreateIndex(
                name: "ix_bsc_cat_document_operation_type",
                schema: "bsc",
                table: "cat_document_type",
                columns: new[] { "operation_type", "code" },
                unique: true);

            // This lets cat_document_type be filtered by operation_type alone.
            migrationBuilder.CreateIndex(
                name: "ix_bsc_cat_operation_type_operation_type",
                schema: "bsc",
                table: "cat_document_type",
                column: "operation_type");

            // This lets fin_operation be filtered by operation_type, the value it shares with the
            // bsc catalogue.
            migrationBuilder.CreateIndex(
                name: "ix_fin_operation_operation_type",
                schema: "fin",
                table: "fin_operation",
                column: "operation_type");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The two schema-qualified tables go first because no other table references them.
            migrationBuilder.DropTable(
                name: "fin_operation",
                schema: "fin");

            migrationBuilder.DropTable(
                name: "cat_document_type",
                schema: "bsc");

            migrationBuilder.DropTable(
                name: "HandlingUnit");

            migrationBuilder.DropTable(
                name: "ProductionStates");

            migrationBuilder.DropTable(
                name: "Screens");

            // Materials are dropped before levels and levels before pack specs, following their
            // foreign keys.
            migrationBuilder.DropTable(
                name: "PackSpecMaterials");

            migrationBuilder.DropTable(
                name: "PackSpecLevels");

            migrationBuilder.DropTable(
                name: "PackSpecs");

            // SQL Server will not drop a table that another table's foreign key still references,
            // so allocations go before lines.
            migrationBuilder.DropTable(
                name: "DocumentLineAllocations");

            migrationBuilder.DropTable(
                name: "DocumentLines");

            migrationBuilder.DropTable(
                name: "DocumentStatusChanges");

            migrationBuilder.DropTable(
                name: "Documents");

            // DocumentStatuses is dropped only after Documents and DocumentStatusChanges, since
            // both reference it.
            migrationBuilder.DropTable(
                name: "DocumentStatuses");

            migrationBuilder.DropTable(
                name: "ProductPackagings");

            // Products goes last, after ProductPackagings has released its foreign key.
            migrationBuilder.DropTable(
                name: "Products");
        }
    }
}
