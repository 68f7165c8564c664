using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
public partial class AddStockTrackingTypeToProduct : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable at first, so that existing products stay valid; UpdateProductsStockTrackingType
        // fills it and MakeStockTrackingTypeNonNullableInInProduct makes it required.
        migrationBuilder.AddColumn<int>(
            name: "StockTrackingType",
            table: "products",
            type: "INTEGER",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "StockTrackingType",
            table: "products");
    }
}
