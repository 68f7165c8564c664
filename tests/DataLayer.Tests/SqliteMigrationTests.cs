using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data;
using Shared.Data.DbContexts;

namespace DataLayer.Tests;

/// <summary>
/// Runs the SQLite migrations through IMigrator, on a temporary file opened by the design-time
/// factory as the EF Core tools open it.
/// </summary>
public sealed class SqliteMigrationTests : IDisposable
{
    /// <summary>
    /// A new GUID for each instance means no two tests share a database file.
    /// </summary>
    private readonly string _path = Path.Combine(Path.GetTempPath(), $"migrations-{Guid.NewGuid():N}.db");
    private readonly AppDbContext _context;
    private readonly IMigrator _migrator;

    public SqliteMigrationTests()
    {
        // The factory receives the connection string as its one argument.
        _context = new AppDbContextFactory().CreateDbContext(new[] { $"Data Source={_path}" });
        _migrator = _context.GetService<IMigrator>();
    }

    public void Dispose()
    {
        _context.Dispose();
        // Pooled connections can keep the file open, so the pools are cleared before the file is
        // deleted.
        SqliteConnection.ClearAllPools();
        File.Delete(_path);
    }

    /// <summary>
    /// Single throws unless exactly one migration id ends in "_" plus the name.
    /// </summary>
    private string Id(string name) => _context.Database.GetMigrations().Single(id => id.EndsWith("_" + name));

    /// <summary>
    /// EF Core maps a scalar raw query through a column named Value, which is why every query here
    /// aliases its result as Value. The ordinal sort makes the lists comparable.
    /// </summary>
    private List<string> Query(string sql) => _context.Database.SqlQueryRaw<string>(sql).AsEnumerable().Order(StringComparer.Ordinal).ToList();

    /// <summary>Every table's columns, keys and indexes, one line each.</summary>
    private List<string> Schema() => Query(
        @"SELECT m.name || ' ' || p.name || ' ' || p.type || ' ' || p.""notnull"" || ' ' || ifnull(p.dflt_value, '') || ' ' || p.pk AS Value
          FROM sqlite_master AS m, pragma_table_info(m.name) AS p WHERE m.type = 'table'
          UNION ALL
          SELECT m.name || ' fk ' || f.""from"" || ' ' || f.""table"" || ' ' || f.on_delete
          FROM sqlite_master AS m, pragma_foreign_key_list(m.name) AS f WHERE m.type = 'table'
          UNION ALL
          SELECT m.name || ' index ' || i.name || ' ' || i.""unique"" || ' ' || (SELECT group_concat(c.name) FROM pragma_index_info(i.name) AS c)
          FROM sqlite_master AS m, pragma_index_list(m.name) AS i WHERE m.type = 'table'");

    /// <summary>
    /// Lists each user table with its column names in declaration order, for example
    /// "screens(Id,Name)". EF's history and lock tables and sqlite_sequence are left out, so the
    /// list is empty once every migration is undone.
    /// </summary>
    private List<string> Tables() => Query(
        @"SELECT m.name || '(' || (SELECT group_concat(p.name) FROM pragma_table_info(m.name) AS p) || ')' AS Value
          FROM sqlite_master AS m WHERE m.type = 'table' AND m.name NOT IN ('__EFMigrationsHistory', '__EFMigrationsLock', 'sqlite_sequence')");

    [Fact]
    public void Upgrade_applies_every_migration_and_leaves_the_final_schema()
    {
        // With no target, Migrate applies every pending migration.
        _migrator.Migrate();

        Assert.Equal(16, _context.Database.GetAppliedMigrations().Count());
        Assert.Equal(
            new[]
            {
                "ProductionStates(Id,Name)",
                "document_line_allocations(Id,DocumentLineId,ProductPackagingId,Quantity)",
                "document_lines(Id,DocumentId,ProductPackagingId,Quantity)",
                "document_status_changes(Id,DocumentId,StatusId,ChangedAt)",
                "document_statuses(Id,Name)",
                "document_types(Id,Code,OperationTypeCode)",
                "documents(Id,StatusId,CreatedAt)",
                "egg_defects(Id,Name)",
                "egg_sizes(Id,Name,MinWeight,MaxWeight)",
                "pack_spec_levels(Id,PackSpecId,LevelNumber)",
                "pack_spec_materials(Id,Name,PackSpecLevelId)",
                "pack_spec_operation_types(Id,PackSpecId,OperationTypeCode)",
                "pack_specs(Id,Name)",
                "packaging_material_allocations(Id,DocumentLineId,ProductId,Quantity)",
                "product_packagings(Id,ProductId)",
                "products(Id,Name,StockTrackingType)",
                "screens(Id,Name)",
            },
            Tables());
        var schema = Schema();
        // Each column line reads table, column, type, notnull, default and pk. "INTEGER 1 0 0"
        // therefore means NOT NULL with default 0 and not part of the key.
        Assert.Contains("products StockTrackingType INTEGER 1 0 0", schema);
        // A foreign key line reads table, "fk", column, referenced table and on-delete action.
        Assert.Contains("pack_spec_materials fk PackSpecLevelId pack_spec_levels RESTRICT", schema);
        Assert.Contains("document_lines fk ProductPackagingId product_packagings CASCADE", schema);
        // An index line reads table, "index", index name, unique flag and its columns; 0 marks
        // this index as not unique.
        Assert.Contains("document_line_allocations index IX_document_line_allocations_ProductPackagingId 0 ProductPackagingId", schema);
        Assert.Equal(new[] { "1 Draft", "2 Posted", "3 Confirmed" }, Query("SELECT Id || ' ' || Name AS Value FROM document_statuses"));
    }

    [Fact]
    public void Rollback_restores_each_earlier_schema_and_then_removes_every_table()
    {
        var ids = _context.Database.GetMigrations().ToList();
        var schemas = new List<List<string>>();
        // Applies the migrations one at a time and records the schema after each, giving a
        // snapshot per migration.
        foreach (var id in ids)
        {
            _migrator.Migrate(id);
            schemas.Add(Schema());
        }

        // schemas[^1] is the current state, so the rollback starts at Count - 2. With 16
        // migrations the first step goes to ids[14] and is compared with schemas[14].
        for (var i = ids.Count - 2; i >= 0; i--)
        {
            _migrator.Migrate(ids[i]);
            Assert.True(schemas[i].SequenceEqual(Schema()), $"schema after rolling back to {ids[i]} differs");
        }

        // InitialDatabase undoes every migration.
        _migrator.Migrate(Migration.InitialDatabase);
        Assert.Empty(Tables());
        Assert.Empty(_context.Database.GetAppliedMigrations());

        // Upgrading again after a full rollback must reproduce the final schema exactly.
        _migrator.Migrate();
        Assert.Equal(schemas[^1], Schema());
    }

    [Fact]
    public void Products_added_before_the_stock_tracking_type_get_0_once_it_is_required()
    {
        _migrator.Migrate(Id("AddPackagingMaterialAllocationTable"));
        // The insert leaves StockTrackingType unset, giving a product that exists before the
        // column is required.
        _context.Database.ExecuteSql($"INSERT INTO products (Name) VALUES ({"Eggs"})");

        // Migrating up to the NOT NULL migration must turn the unset value into 0 and keep the
        // row.
        _migrator.Migrate(Id("MakeStockTrackingTypeNonNullableInInProduct"));

        Assert.Equal(new[] { "Eggs 0" }, Query("SELECT Name || ' ' || StockTrackingType AS Value FROM products"));
        Assert.Contains("products StockTrackingType INTEGER 1 0 0", Schema());
    }

    [Fact]
    public void Backfill_gives_each_document_without_a_status_change_one_and_no_second()
    {
        _migrator.Migrate(Id("AddConfirmedDocumentStatus"));
        var created = new DateTime(2025, 6, 1, 8, 30, 0);
        // Document 1 has no status change yet, while document 2 gets one in the next statement.
        // The interpolated values go in as parameters.
        _context.Database.ExecuteSql($"INSERT INTO documents (Id, StatusId, CreatedAt) VALUES (1, 2, {created}), (2, 3, {created})");
        _context.Database.ExecuteSql($"INSERT INTO document_status_changes (DocumentId, StatusId, ChangedAt) VALUES (2, 1, {created.AddDays(1)})");

        _migrator.Migrate(Id("BackfillDocumentStatusChanges"));

        // Document 1 gets one change carrying its own status 2 and its creation time. Document 2
        // keeps only its existing change (status 1, a day later) and gets no second row.
        Assert.Equal(
            new[] { "1 2 2025-06-01 08:30:00", "2 1 2025-06-02 08:30:00" },
            Query("SELECT DocumentId || ' ' || StatusId || ' ' || ChangedAt AS Value FROM document_status_changes"));
    }

    [Fact]
    public void Screen_1_is_renamed_and_its_rollback_brings_the_old_name_back()
    {
        _migrator.Migrate(Id("RenameEggTransportTerminalScreen"));
        Assert.Equal(new[] { "EggTransportScreen" }, Query("SELECT Name AS Value FROM screens WHERE Id = 1"));

        // This migration is earlier than the rename, so migrating to it runs the rename's down
        // step.
        _migrator.Migrate(Id("MakeStockTrackingTypeNonNullableInInProduct"));
        Assert.Equal(new[] { "EggTransportTerminalScreen" }, Query("SELECT Name AS Value FROM screens WHERE Id = 1"));
    }

    [Fact]
    public void Rollback_past_the_pack_spec_levels_gives_each_material_its_level_s_pack_spec_and_number()
    {
        // The data is seeded on the final schema: pack spec 7 with levels 1 and 2, and one
        // material on each level.
        _migrator.Migrate();
        _context.Database.ExecuteSql($"INSERT INTO pack_specs (Id, Name) VALUES (7, {"Tray"})");
        _context.Database.ExecuteSql($"INSERT INTO pack_spec_levels (Id, PackSpecId, LevelNumber) VALUES (1, 7, 1), (2, 7, 2)");
        _context.Database.ExecuteSql($"INSERT INTO pack_spec_materials (Name, PackSpecLevelId) VALUES ({"Box"}, 1), ({"Lid"}, 2)");

        // This migration comes before the pack spec levels, so the rollback must move each
        // material's data back onto it.
        _migrator.Migrate(Id("RenameEggTransportTerminalScreen"));

        // Box sits on level 1 and Lid on level 2, both of pack spec 7, so they come back as "Box 7
        // 1" and "Lid 7 2".
        Assert.Equal(
            new[] { "Box 7 1", "Lid 7 2" },
            Query("SELECT Name || ' ' || PackSpecId || ' ' || LevelNumber AS Value FROM pack_spec_materials"));
    }

    [Fact]
    public void Document_type_codes_are_unique_per_operation_type_code_and_rollback_makes_them_unique_again()
    {
        _migrator.Migrate(Id("RenameOperationTypeToOperationTypeCodeInDocumentType"));
        // The same Code is accepted under two different operation type codes, while the repeated
        // ("IN", "stock") pair below is rejected.
        _context.Database.ExecuteSql($"INSERT INTO document_types (Code, OperationTypeCode) VALUES ({"IN"}, {"stock"}), ({"IN"}, {"cash"})");
        Assert.Throws<SqliteException>(() =>
            _context.Database.ExecuteSql($"INSERT INTO document_types (Code, OperationTypeCode) VALUES ({"IN"}, {"stock"})"));

        // The cash row is removed first because the rollback restores a unique index on Code
        // alone, which two "IN" rows would break.
        _context.Database.ExecuteSql($"DELETE FROM document_types WHERE OperationTypeCode = {"cash"}");
        _migrator.Migrate(Id("BackfillDocumentStatusChanges"));

        Assert.Contains("document_types index IX_document_types_Code 1 Code", Schema());
        // After the rollback the column is OperationType again, and a second "IN" fails even with
        // a different operation type.
        Assert.Throws<SqliteException>(() =>
            _context.Database.ExecuteSql($"INSERT INTO document_types (Code, OperationType) VALUES ({"IN"}, {"cash"})"));
    }
}
