using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    partial class RenameOperationTypeToOperationTypeCodeInDocumentType
    {
        /// <summary>
        /// document_types after the rename. SQLite cannot rename an index in place, so Up drops
        /// it and creates it again from this shape.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.5");

            modelBuilder.Entity("Data.Entities.DocumentType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("OperationTypeCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("OperationTypeCode");

                    b.HasIndex("OperationTypeCode", "Code")
                        .IsUnique();

                    b.ToTable("document_types");
                });
#pragma warning restore 612, 618
        }
    }
}
