/*
 * EF Core migration that backfills PackSpecLevels from the distinct (PackSpecId, LevelNumber)
 * pairs found in PackSpecMaterials, then links each material to its level by joining on that same
 * pair. The insert has to run before the update so that each pair has a level row to join to. Down
 * is empty, so reverting this migration leaves the inserted levels and the set ids in place.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250603141722_MigratePackSpecsToPackSpecLevel")]
public partial class MigratePackSpecsToPackSpecLevel : Migration
{
 public MigratePackSpecsToPackSpecLevel()
 {
 }

 /// <inheritdoc />
 protected override void Up(MigrationBuilder migrationBuilder)
 {
  // One level per distinct (PackSpecId, LevelNumber) of the materials that has none yet, then
  // each material points at its level.
  migrationBuilder.Sql(
   @"INSERT INTO PackSpecLevels (PackSpecId, LevelNumber)
     SELECT DISTINCT m.PackSpecId, m.LevelNumber
     FROM PackSpecMaterials AS m
     WHERE NOT EXISTS (SELECT 1 FROM PackSpecLevels AS l WHERE l.PackSpecId = m.PackSpecId AND l.LevelNumber = m.LevelNumber);");

  // A material whose PackSpecId or LevelNumber is NULL fails the equality join, so its
  // PackSpecLevelId is left unchanged.
  migrationBuilder.Sql(
   @"UPDATE m SET m.PackSpecLevelId = l.Id
     FROM PackSpecMaterials AS m
     INNER JOIN PackSpecLevels AS l ON l.PackSpecId = m.PackSpecId AND l.LevelNumber = m.LevelNumber;");
 }

 /// <inheritdoc />
 protected override void Down(MigrationBuilder migrationBuilder)
 {
 }
}
