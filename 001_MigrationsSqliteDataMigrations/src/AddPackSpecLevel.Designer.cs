using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    partial class AddPackSpecLevel
    {
        /// <summary>
        /// pack_spec_materials with its PackSpecLevelId key. SQLite cannot add a foreign key in
        /// place, so Up rebuilds the table from this shape.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.5");

            modelBuilder.Entity("Data.Entities.PackSpec", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("pack_specs");
                });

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

                    b.Property<int>("LevelNumber")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("PackSpecId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("PackSpecLevelId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("PackSpecId");

                    b.HasIndex("PackSpecLevelId");

                    b.ToTable("pack_spec_materials");

                    b.HasOne("Data.Entities.PackSpec", null)
                        .WithMany()
                        .HasForeignKey("PackSpecId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Data.Entities.PackSpecLevel", null)
                        .WithMany()
                        .HasForeignKey("PackSpecLevelId")
                        .OnDelete(DeleteBehavior.Restrict);
                });
#pragma warning restore 612, 618
        }
    }
}
