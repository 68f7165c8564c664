using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250616152025_BackfillDocumentStatusChanges")]
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep it.
        /// </summary>
        public BackfillDocumentStatusChanges()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A document that has no status change yet gets one: its current status, at the time
            // the document was created. Documents that already have one are left alone.
            migrationBuilder.Sql(
                @"INSERT INTO DocumentStatusChanges (DocumentId, StatusId, ChangedAt)
                  SELECT d.Id, d.StatusId, d.CreatedAt
                  FROM Documents AS d
                  WHERE NOT EXISTS (SELECT 1 FROM DocumentStatusChanges AS c WHERE c.DocumentId = d.Id);");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
