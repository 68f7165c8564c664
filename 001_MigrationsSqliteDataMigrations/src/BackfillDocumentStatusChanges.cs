using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <summary>
        /// EF Core migration tooling creates migrations through a parameterless constructor.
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
                @"INSERT INTO document_status_changes (DocumentId, StatusId, ChangedAt)
                  SELECT d.Id, d.StatusId, d.CreatedAt
                  FROM documents AS d
                  WHERE NOT EXISTS (SELECT 1 FROM document_status_changes AS c WHERE c.DocumentId = d.Id);");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
