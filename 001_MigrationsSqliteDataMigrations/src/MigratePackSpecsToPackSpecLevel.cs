using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext (typeof (AppDbContext))]
    [Migration ("20250603141708_MigratePackSpecsToPackSpecLevel")]
    public partial class MigratePackSpecsToPackSpecLevel : Migration
    {
        /// <inheritdoc />
        protected override void Up (MigrationBuilder migrationBuilder)
        {
        }

        /// <inheritdoc />
        protected override void Down (MigrationBuilder migrationBuilder)
        {
        }
    }
}
