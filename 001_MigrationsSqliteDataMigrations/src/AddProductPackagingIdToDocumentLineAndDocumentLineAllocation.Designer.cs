using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    partial class AddProductPackagingIdToDocumentLineAndDocumentLineAllocation
    {
        /// <summary>
        /// document_lines and document_line_allocations with their ProductPackagingId keys.
        /// SQLite cannot add a foreign key in place, so Up rebuilds both tables from this shape.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.5");

            modelBuilder.Entity("Data.Entities.Document", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("documents");
                });

            modelBuilder.Entity("Data.Entities.ProductPackaging", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.ToTable("product_packagings");
                });

            modelBuilder.Entity("Data.Entities.DocumentLine", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DocumentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ProductPackagingId")
                        .HasColumnType("INTEGER");

                    b.Property<double>("Quantity")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.HasIndex("DocumentId");

                    b.HasIndex("ProductPackagingId");

                    b.ToTable("document_lines");

                    b.HasOne("Data.Entities.Document", null)
                        .WithMany()
                        .HasForeignKey("DocumentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Data.Entities.ProductPackaging", null)
                        .WithMany()
                        .HasForeignKey("ProductPackagingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Data.Entities.DocumentLineAllocation", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DocumentLineId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ProductPackagingId")
                        .HasColumnType("INTEGER");

                    b.Property<double>("Quantity")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.HasIndex("DocumentLineId");

                    b.HasIndex("ProductPackagingId");

                    b.ToTable("document_line_allocations");

                    b.HasOne("Data.Entities.DocumentLine", null)
                        .WithMany()
                        .HasForeignKey("DocumentLineId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Data.Entities.ProductPackaging", null)
                        .WithMany()
                        .HasForeignKey("ProductPackagingId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
