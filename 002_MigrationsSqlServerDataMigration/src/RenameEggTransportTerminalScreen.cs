using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Migrations.SqlServer.Data.Migrations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

[DbContext(typeof(AppDbContext))]
[Migration("20250506153802_RenameEggTransportTerminalScreen")]
public partial class RenameEggTransportTerminalScreen : Microsoft.EntityFrameworkCore.Migrations.Migration
{
}
