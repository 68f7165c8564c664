using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Shared.Data.Models;

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep it.
        /// </summary>
        public BackfillDocumentStatusChanges()
        {
        }
    }
}
