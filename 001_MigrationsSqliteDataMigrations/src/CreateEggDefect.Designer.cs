using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    partial class CreateEggDefect
    {
        /// <summary>
        /// document_lines and document_line_allocations before they get ProductPackagingId:
        /// AddProductPackagingIdToDocumentLineAndDocumentLineAllocation's Down rebuilds them to
        /// this shape.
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

            modelBuilder.Entity("Data.Entities.DocumentLine", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DocumentId")
                        .HasColumnType("INTEGER");

                    b.Property<double>("Quantity")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.HasIndex("DocumentId");

                    b.ToTable("document_lines");

                    b.HasOne("Data.Entities.Document", null)
                        .WithMany()
                        .HasForeignKey("DocumentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Data.Entities.DocumentLineAllocation", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DocumentLineId")
                        .HasColumnType("INTEGER");

                    b.Property<double>("Quantity")
                        .HasColumnType("REAL");

                    b.HasKey("Id");

                    b.HasIndex("DocumentLineId");

                    b.ToTable("document_line_allocations");

                    b.HasOne("Data.Entities.DocumentLine", null)
                        .WithMany()
                        .HasForeignKey("DocumentLineId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
