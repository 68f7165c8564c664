using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506111005_UpdateProductsStockTrackingType")]
    public partial class UpdateProductsStockTrackingType : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so this
        /// constructor must keep taking no arguments.
        /// </summary>
        public UpdateProductsStockTrackingType()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every product that has no stock tracking type yet gets 0, so that the next
            // migration can make the column required.
            migrationBuilder.Sql("UPDATE products SET StockTrackingType = 0 WHERE StockTrackingType IS NULL;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
