/*
 * Checks the SQL Server migrations without a server by having the migrator write T-SQL scripts and
 * searching their text. The context comes from the design-time factory with no arguments.
 * AssertInOrder checks that fragments appear in the given sequence. Recorded pulls out the
 * migration ids that the script writes to or removes from the history table. Comparing those ids
 * with the migration list proves every migration is in the script once and in the right order. A
 * third test loads one migration's stored target model and checks its entity type names.
 */
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.SqlServer.Data;
using Shared.Data.DbContexts;

namespace DataLayer.Tests;

/// <summary>
/// No SQL Server runs here: the SQL Server migrations are checked through the scripts that the
/// SqlServer provider writes for them, through the design-time factory as the EF Core tools use it.
/// </summary>
public sealed class SqlServerMigrationScriptTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own context, disposed after
    /// it.
    /// </summary>
    private readonly AppDbContext _context = new AppDbContextFactory().CreateDbContext([]);

    public void Dispose() => _context.Dispose();

    /// <summary>
    /// Each search starts just past the end of the previous match, so parts must appear in order
    /// without overlapping. For example, in "xAyB" A is found at 1, the search resumes at 2 and B
    /// is found at 3, which passes. In "BxA" A is found at 2, the search resumes at 3 and B is not
    /// found, which fails.
    /// </summary>
    private static void AssertInOrder(string script, params string[] parts)
    {
        var at = 0;
        foreach (var part in parts)
        {
            var found = script.IndexOf(part, at, StringComparison.Ordinal);
            Assert.True(found >= 0, $"'{part}' is missing or out of order");
            at = found + part.Length;
        }
    }

    /// <summary>
    /// statement is a regex fragment, so callers escape its brackets. [^N]* cannot cross a capital
    /// N, so the match takes the first N'...' literal after the statement and captures its word
    /// characters, which are letters, digits and underscores.
    /// </summary>
    private static IEnumerable<string> Recorded(string script, string statement) =>
        Regex.Matches(script, statement + @"[^N]*N'(\w+)'").Select(m => m.Groups[1].Value);

    [Fact]
    public void Upgrade_script_creates_the_schema_keeps_renamed_tables_in_their_schemas_and_carries_the_data_steps()
    {
        // With no arguments the script runs from an empty database through the last migration.
        var script = _context.GetService<IMigrator>().GenerateScript();

        // The history inserts must list exactly the known migrations in the same order, with none
        // missing or repeated.
        Assert.Equal(_context.Database.GetMigrations(), Recorded(script, @"INSERT INTO \[__EFMigrationsHistory\]"));
        // Data steps must come before the schema changes that depend on them. NULL stock tracking
        // types become 0 before the column turns NOT NULL, and PackSpecLevels is filled and
        // PackSpecLevelId set before PackSpecId is dropped. Renames name the table through its
        // schema, bsc or fin, so sp_rename keeps the table in that schema.
        AssertInOrder(script,
            "CREATE TABLE [HandlingUnit]",
            "CREATE TABLE [bsc].[cat_document_type]",
            "CREATE TABLE [fin].[fin_operation]",
            "CONSTRAINT [FK_HandlingUnitProduct_HandlingUnit_HandlingUnitId] FOREIGN KEY ([HandlingUnitId]) REFERENCES [HandlingUnit] ([Id]) ON DELETE CASCADE",
            "UPDATE Products SET StockTrackingType = 0 WHERE StockTrackingType IS NULL;",
            "ALTER TABLE [Products] ALTER COLUMN [StockTrackingType] int NOT NULL;",
            "UPDATE [Screens] SET [Name] = N'EggTransportScreen'",
            "INSERT INTO PackSpecLevels (PackSpecId, LevelNumber)",
            "UPDATE m SET m.PackSpecLevelId = l.Id",
            "ALTER TABLE [PackSpecMaterials] DROP COLUMN [PackSpecId];",
            "INSERT INTO [DocumentStatuses] ([Id], [Name])\nVALUES (3, N'Confirmed');",
            "INSERT INTO DocumentStatusChanges (DocumentId, StatusId, ChangedAt)",
            "EXEC sp_rename N'[bsc].[cat_document_type]', N'cat_operation_type', 'OBJECT';",
            "EXEC sp_rename N'[bsc].[cat_operation_type].[operation_type]', N'operation_type_code', 'COLUMN';",
            "EXEC sp_rename N'[fin].[fin_operation]', N'operation', 'OBJECT';",
            "EXEC sp_rename N'[bsc].[cat_operation_type].[ix_bsc_cat_document_operation_type]', N'ix_bsc_cat_document_operation_type_code', 'INDEX';",
            "CREATE TABLE [EggGraderProducts]",
            "FOREIGN KEY ([ProductPackagingId]) REFERENCES [ProductPackagings] ([Id]) ON DELETE CASCADE;");
        // ALTER SCHEMA ... TRANSFER is the T-SQL that moves a table to another schema, so its
        // absence means no table leaves its schema.
        Assert.DoesNotContain("TRANSFER", script);
    }

    [Fact]
    public void Rollback_script_undoes_every_step_in_reverse_and_keeps_renamed_tables_in_their_schemas()
    {
        var ids = _context.Database.GetMigrations().ToList();

        // Going from the last migration to InitialDatabase gives the full down script.
        var script = _context.GetService<IMigrator>().GenerateScript(ids[^1], Migration.InitialDatabase);

        // A down script removes history rows newest first, so the ids must match the migration
        // list reversed.
        Assert.Equal(Enumerable.Reverse(ids), Recorded(script, @"DELETE FROM \[__EFMigrationsHistory\]"));
        // The rollback re-adds PackSpecId with default 0 and fills it from the levels through
        // PackSpecLevelId. Only then does it add the foreign key on that column, and all of this
        // comes before the screen name and the nullable column are restored.
        AssertInOrder(script,
            "ALTER TABLE [DocumentLines] DROP COLUMN [ProductPackagingId];",
            "DROP TABLE [EggGraderProducts];",
            "EXEC sp_rename N'[bsc].[cat_operation_type]', N'cat_document_type', 'OBJECT';",
            "EXEC sp_rename N'[fin].[operation]', N'fin_operation', 'OBJECT';",
            "EXEC sp_rename N'[bsc].[cat_document_type].[ix_bsc_cat_document_operation_type_code]', N'ix_bsc_cat_document_operation_type', 'INDEX';",
            "DELETE FROM [DocumentStatuses]\nWHERE [Id] = 3;",
            "ALTER TABLE [PackSpecMaterials] ADD [PackSpecId] int NOT NULL DEFAULT 0;",
            "EXEC(N'UPDATE m SET m.PackSpecId = l.PackSpecId, m.LevelNumber = l.LevelNumber",
            "INNER JOIN PackSpecLevels AS l ON l.Id = m.PackSpecLevelId;');",
            "ALTER TABLE [PackSpecMaterials] ADD CONSTRAINT [FK_PackSpecMaterials_PackSpecs_PackSpecId]",
            "UPDATE [Screens] SET [Name] = N'EggTransportTerminalScreen'",
            "ALTER TABLE [Products] ALTER COLUMN [StockTrackingType] int NULL;",
            "DROP TABLE [bsc].[cat_document_type];",
            "DROP TABLE [Products];");
        Assert.DoesNotContain("TRANSFER", script);
    }

    [Fact]
    public void Rename_operation_type_target_model_holds_each_entity_once_under_its_full_name()
    {
        var migrations = _context.GetService<IMigrationsAssembly>();
        // CreateMigration builds the migration for this provider so that its stored TargetModel
        // can be read.
        var migration = migrations.CreateMigration(
            migrations.Migrations["20250616171500_RenameOperationTypeToOperationTypeCodeInDocumentType"],
            _context.Database.ProviderName!);

        // Every entity type name must carry the "Data." prefix, so no entity sits in the model
        // under a shorter name.
        Assert.All(migration.TargetModel!.GetEntityTypes(), entityType => Assert.StartsWith("Data.", entityType.Name));
    }
}
