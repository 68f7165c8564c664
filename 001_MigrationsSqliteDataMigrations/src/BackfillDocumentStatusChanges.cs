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
    }
}
