using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data;

/// <summary>
/// Design-time factory the EF Core tools use to reach AppDbContext on SQL Server. The connection
/// string is the first argument (after <c>--</c> on the dotnet ef command line), default a local
/// server; the migrations are taken from this assembly. Writing a script never connects.
/// </summary>
public class AppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    public AppDbContext CreateDbContext(string[] args)
    {
        var connectionString = args.Length > 0 ? args[0] : "Server=localhost;Database=AppDb;Trusted_Connection=True;TrustServerCertificate=True";
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlServer(connectionString, sqlServer => sqlServer.MigrationsAssembly(typeof(AppDbContextFactory).Assembly.GetName().Name))
            .Options;
        return new AppDbContext(options);
    }
}
