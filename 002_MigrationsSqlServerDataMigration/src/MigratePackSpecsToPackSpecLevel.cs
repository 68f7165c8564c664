using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

public partial class MigratePackSpecsToPackSpecLevel : Migration
{
 /// <summary>
 /// EF Core instantiates migrations through a parameterless constructor, so this must stay public
 /// and argument-free.
 /// </summary>
 public MigratePackSpecsToPackSpecLevel()
 {
 }
}
