#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable

#pragma warning disable CA1861 // Avoid constant arrays as arguments
#pragma warning disable IDE1006

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711115522_AddProductPackagingIdToDocumentLineAndDocumentLineAllocation")]
    public partial class AddProductPackagingIdToDocumentLineAndDocumentLineAllocation : Migration
    {
    }
}
