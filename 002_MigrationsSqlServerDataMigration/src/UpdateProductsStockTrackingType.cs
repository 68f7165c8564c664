namespace Migrations.SqlServer.Data.Migrations;

#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20250506111018_UpdateProductsStockTrackingType")]
public partial class UpdateProductsStockTrackingType : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Every product that has no stock tracking type yet gets 0, so that the next migration
        // can make the column required.
        migrationBuilder.Sql("UPDATE Products SET StockTrackingType = 0 WHERE StockTrackingType IS NULL;");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
