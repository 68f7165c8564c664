namespace Migrations.SqlServer.Data.Migrations;

#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20250506111018_UpdateProductsStockTrackingType")]
public partial class UpdateProductsStockTrackingType : Migration
{}
