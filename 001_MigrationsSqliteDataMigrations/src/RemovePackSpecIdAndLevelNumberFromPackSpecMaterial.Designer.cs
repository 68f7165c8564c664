using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250612104059_RemovePackSpecIdAndLevelNumberFromPackSpecMaterial")]
public partial class RemovePackSpecIdAndLevelNumberFromPackSpecMaterial : Migration
{
    /// <summary>
    /// pack_spec_materials without PackSpecId and LevelNumber. SQLite cannot drop a column that
    /// a key uses, so Up rebuilds the table from this shape.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        modelBuilder.HasAnnotation("ProductVersion", "9.0.5");

        modelBuilder.Entity("Data.Entities.PackSpecLevel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable("pack_spec_levels");
            });

        modelBuilder.Entity("Data.Entities.PackSpecMaterial", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("TEXT");

                b.Property<int?>("PackSpecLevelId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("PackSpecLevelId");

                b.ToTable("pack_spec_materials");

                b.HasOne("Data.Entities.PackSpecLevel", null)
                    .WithMany()
                    .HasForeignKey("PackSpecLevelId")
                    .OnDelete(DeleteBehavior.Restrict);
            });
#pragma warning restore 612, 618
    }
}
