/*
 * Adds the HandlingUnitProduct table to a SQL Server database through EF Core migrations. Up
 * creates the table with audit and soft-delete columns, a cascading foreign key to HandlingUnit
 * and an index on that key, and Down drops it again. BuildTargetModel records the whole model as
 * it stands after this step, including Currency and Language with their seed rows and the owned
 * localized Name of Language. EF compares that model with the current one when the next migration
 * is added, so its entity descriptions must stay in step with what Up creates, or the next diff
 * will emit corrective operations. Entities are named by string rather than by CLR type, so the
 * model does not depend on the entity classes.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

// DbContext ties this migration to AppDbContext, so the migration tooling for that context picks
// it up. The Migration ID is recorded in the migrations history table once Up succeeds, and
// migrations run in order of their IDs, so this one runs after every migration whose ID sorts
// lower.
[DbContext(typeof(AppDbContext))]
[Migration("20250429140507_HandlingUnitProductTable")]
#pragma warning disable CA1505
public partial class HandlingUnitProductTable : Migration
#pragma warning restore CA1505
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Up creates only the new table, its key to HandlingUnit and its index. Down undoes them by
        // dropping the table, and all product rows are lost on rollback.
        migrationBuilder.CreateTable(
            name: "HandlingUnitProduct",
            columns: table => new
            {
                Id = table.Column<string>(type: "nvarchar(36)", maxLength: 36, nullable: false, comment: "Уникальный идентификатор"),
                Code = table.Column<string>(type: "nvarchar(8)", maxLength: 8, nullable: false, comment: "Код товара"),
                Text = table.Column<string>(type: "nvarchar(max)", nullable: false, comment: "Наименование товера"),
                HandlingUnitId = table.Column<string>(type: "nvarchar(36)", maxLength: 36, nullable: false, comment: "Уникальный идентификатор грузовой единицы"),
                QuantityPlaces = table.Column<double>(type: "float", nullable: false, comment: "Кол-во мест"),
                QuantityPieces = table.Column<double>(type: "float", nullable: false, comment: "Кол-во штук"),
                CreatedAt = table.Column<DateTime>(type: "datetime2", precision: 0, nullable: false, comment: "Когда было создано"),
                CreatedBy = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false, comment: "Кем было создано"),
                LastUpdatedAt = table.Column<DateTime>(type: "datetime2", precision: 0, nullable: false, comment: "Когда было обновлено"),
                LastUpdatedBy = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false, comment: "Кем было обновлено"),
                IsDeleted = table.Column<bool>(type: "bit", nullable: false, comment: "Признак удаления (0 - нет, 1 - да)")
            },
            constraints: table =>
            {
                // The key is a string column with no value generation, so each insert must supply
                // the Id. Thirty-six characters fits a hyphenated GUID in text form, which is the
                // shape of the Ids in the seed rows below.
                table.PrimaryKey("PK_HandlingUnitProduct", x => x.Id);
                // The HandlingUnit table and its Id column must already exist when this runs, or
                // CreateTable fails. With Cascade, deleting a HandlingUnit row makes SQL Server
                // delete its product rows too, including rows whose IsDeleted flag is still 0.
                table.ForeignKey(
                    name: "FK_HandlingUnitProduct_HandlingUnit_HandlingUnitId",
                    column: x => x.HandlingUnitId,
                    principalTable: "HandlingUnit",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            },
            comment: "Таблица \"Упаковочная ед. о Товаре\"");

        // SQL Server does not index foreign key columns on its own, so this index serves lookups
        // of one unit's products and the cascade deletes. The name breaks the usual IX_ pattern,
        // so the target model below repeats it through HasDatabaseName, otherwise the next diff
        // would rename the index.
        migrationBuilder.CreateIndex(
            name: "HandlingUnitProduct_idx_HandlingUnitId",
            table: "HandlingUnitProduct",
            column: "HandlingUnitId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also removes its primary key, foreign key and index, so no separate
        // DropIndex or DropForeignKey call is needed before it.
        migrationBuilder.DropTable(
            name: "HandlingUnitProduct");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // MaxIdentifierLength 128 is the SQL Server limit on identifier length, and EF shortens
        // longer constraint and index names it builds to fit within it.
        modelBuilder
            .HasAnnotation("ProductVersion", "9.0.4")
            .HasAnnotation("Relational:MaxIdentifierLength", 128);

        // This sets identity as the default value generation for numeric keys. Every key in this
        // model is a string, so no column here gets an identity from it.
        SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

        // Several Entity calls below name the same entity type. EF merges them into one
        // configuration, so the properties declared here and the seed rows added later all
        // describe the single Currency table.
        modelBuilder.Entity("Data.Entities.Currency", b =>
        {
            // A key property is required by being the key, which is why Id carries no IsRequired
            // call while the other string columns do.
            b.Property<string>("Id")
                .HasMaxLength(36)
                .HasColumnType("nvarchar(36)")
                .HasComment("Уникальный идентификатор");

            // Precision 0 on datetime2 keeps whole seconds only, so a value ending in .339 seconds
            // is not stored with its fraction.
            b.Property<DateTime>("CreatedAt")
                .HasPrecision(0)
                .HasColumnType("datetime2")
                .HasComment("Когда было создано");

            b.Property<string>("CreatedBy")
                .IsRequired()
                .HasMaxLength(256)
                .HasColumnType("nvarchar(256)")
                .HasComment("Кем было создано");

            // The nvarchar(max) type has no length limit, and SQL Server cannot use such a column
            // as an index key.
            b.Property<string>("Currency")
                .IsRequired()
                .HasColumnType("nvarchar(max)")
                .HasComment("Валюта");

            b.Property<string>("CurrencyCode")
                .IsRequired()
                .HasMaxLength(3)
                .HasColumnType("nvarchar(3)")
                .HasComment("Код валюты");

            // A non-nullable bool maps to a NOT NULL bit column without IsRequired, because the
            // CLR type already rules out null.
            b.Property<bool>("IsDefault")
                .HasColumnType("bit")
                .HasComment("Признак валюты по умолчанию");

            b.Property<bool>("IsDeleted")
                .HasColumnType("bit")
                .HasComment("Признак удаления (0 - нет, 1 - да)");

            b.Property<DateTime>("LastUpdatedAt")
                .HasPrecision(0)
                .HasColumnType("datetime2")
                .HasComment("Когда было обновлено");

            b.Property<string>("LastUpdatedBy")
                .IsRequired()
                .HasMaxLength(256)
                .HasColumnType("nvarchar(256)")
                .HasComment("Кем было обновлено");

            b.HasKey("Id");

            // Passing a null schema places the table in the default schema of the connection. The
            // callback only attaches the table comment.
            b.ToTable("Currency", null, t =>
                {
                    t.HasComment("Таблица \"Валюты\"");
                });
        });

        // These properties must match the columns that Up creates: same types, lengths,
        // nullability and comments. A mismatch here would show up as an AlterColumn in the next
        // migration.
        modelBuilder.Entity("Data.Entities.HandlingUnitProduct", b =>
        {
            b.Property<string>("Id")
                .HasMaxLength(36)
                .HasColumnType("nvarchar(36)")
                .HasComment("Уникальный идентификатор");

            b.Property<string>("Code")
                .IsRequired()
                .HasMaxLength(8)
                .HasColumnType("nvarchar(8)")
                .HasComment("Код товара");

            b.Property<DateTime>("CreatedAt")
                .HasPrecision(0)
                .HasColumnType("datetime2")
                .HasComment("Когда было создано");

            b.Property<string>("CreatedBy")
                .IsRequired()
                .HasMaxLength(256)
                .HasColumnType("nvarchar(256)")
                .HasComment("Кем было создано");

            // IsRequired makes the foreign key column NOT NULL, so every product row must belong
            // to a HandlingUnit.
            b.Property<string>("HandlingUnitId")
                .IsRequired()
                .HasMaxLength(36)
                .HasColumnType("nvarchar(36)")
                .HasComment("Уникальный идентификатор грузовой единицы");

            b.Property<bool>("IsDeleted")
                .HasColumnType("bit")
                .HasComment("Признак удаления (0 - нет, 1 - да)");

            b.Property<DateTime>("LastUpdatedAt")
                .HasPrecision(0)
                .HasColumnType("datetime2")
                .HasComment("Когда было обновлено");

            b.Property<string>("LastUpdatedBy")
                .IsRequired()
                .HasMaxLength(256)
                .HasColumnType("nvarchar(256)")
                .HasComment("Кем было обновлено");

            // A double maps to an 8-byte float, so quantities may be fractional. Nothing here sets
            // a range or a default, so the caller must supply both quantities on insert.
            b.Property<double>("QuantityPieces")
                .HasColumnType("float")
                .HasComment("Кол-во штук");

            b.Property<double>("QuantityPlaces")
                .HasColumnType("float")
                .HasComment("Кол-во мест");

            // IsRequired only means NOT NULL: an empty string still passes the database
            // constraint.
            b.Property<string>("Text")
                .IsRequired()
                .HasColumnType("nvarchar(max)")
                .HasComment("Наименование товера");

            b.HasKey("Id");

            // The database name given here must equal the name in CreateIndex above, so that the
            // model and the schema agree.
            b.HasIndex("HandlingUnitId")
                .HasDatabaseName("HandlingUnitProduct_idx_HandlingUnitId");

            b.ToTable("HandlingUnitProduct", null, t =>
                {
                    t.HasComment("Таблица \"Упаковочная ед. о Товаре\"");
                });
        });

        modelBuilder.Entity("Data.Entities.Language", b =>
        {
            b.Property<string>("Id")
                .HasMaxLength(36)
                .HasColumnType("nvarchar(36)")
                .HasComment("Уникальный идентификатор");

            b.Property<DateTime>("CreatedAt")
                .HasPrecision(0)
                .HasColumnType("datetime2")
                .HasComment("Когда было создано");

            b.Property<string>("CreatedBy")
                .IsRequired()
                .HasMaxLength(256)
                .HasColumnType("nvarchar(256)")
                .HasComment("Кем было создано");

            b.Property<string>("Culture")
                .IsRequired()
                .HasColumnType("nvarchar(max)")
                .HasComment("Семейство языковых культур");

            b.Property<bool>("IsDeleted")
                .HasColumnType("bit")
                .HasComment("Признак удаления (0 - нет, 1 - да)");

            b.Property<bool>("IsDefault")
                .HasColumnType("bit")
                .HasComment("Признак языка по умолчанию");

            b.Property<DateTime>("LastUpdatedAt")
                .HasPrecision(0)
                .HasColumnType("datetime2")
                .HasComment("Когда было обновлено");

            b.Property<string>("LastUpdatedBy")
                .IsRequired()
                .HasMaxLength(256)
                .HasColumnType("nvarchar(256)")
                .HasComment("Кем было обновлено");

            b.Property<string>("LanguageCode")
                .IsRequired()
                .HasMaxLength(3)
                .HasColumnType("nvarchar(3)")
                .HasComment("Код языка");

            b.HasKey("Id");

            b.ToTable("Language", null, t =>
                {
                    t.HasComment("Таблица \"Языки\"");
                });
        });

        // Name is an owned LocalisableString that maps to the Language table itself, so its
        // translations are columns of the Language row and not rows of a table of their own.
        modelBuilder.Entity("Data.Entities.Language", b =>
        {
            b.OwnsOne("Data.Models.LocalisableString", "Name", b1 =>
                {
                    // LanguageId is a key with no matching CLR property. It holds the Id of the
                    // owning Language row, which lets the owned part share that row.
                    b1.Property<string>("LanguageId")
                        .HasMaxLength(36)
                        .HasColumnType("nvarchar(36)");

                    b1.Property<string>("Arabic")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameAr")
                        .HasComment("Перевод (ar)");

                    b1.Property<string>("Brazil")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameBr")
                        .HasComment("Перевод (br)");

                    b1.Property<string>("English")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameEn")
                        .HasComment("Перевод (en)");

                    b1.Property<string>("Germany")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameDe")
                        .HasComment("Перевод (de)");

                    b1.Property<string>("Hindi")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameHi")
                        .HasComment("Перевод (hi)");

                    b1.Property<string>("Spanish")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameEs")
                        .HasComment("Перевод (es)");

                    // Uzbek maps to the plain column Name, while every other translation gets a
                    // column with a two-letter suffix.
                    b1.Property<string>("Uzbek")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("Name")
                        .HasComment("Перевод (uz)");

                    b1.HasKey("LanguageId");

                    b1.ToTable("Language");

                    // Using the owner's key as the foreign key makes this a one-to-one split of
                    // the same row: one Language row holds exactly one Name.
                    b1.WithOwner()
                        .HasForeignKey("LanguageId");

                    // Each LanguageId here must equal the Id of a Language seed row further down,
                    // because EF joins the two sets into one row per Language. A null translation
                    // becomes a NULL column, which is allowed because no translation property is
                    // required.
                    b1.HasData(
                        new
                        {
                            LanguageId = "24501991-15f7-4dc5-a183-6e04ba42a9a8",
                            Arabic = (string)null,
                            Brazil = (string)null,
                            English = "English",
                            Germany = "English",
                            Hindi = (string)null,
                            Spanish = "English",
                            Uzbek = "English"
                        },
                        new
                        {
                            LanguageId = "8aabc817-8b30-42a9-8ed1-2ac6ceb29e96",
                            Arabic = (string)null,
                            Brazil = (string)null,
                            English = "Русский",
                            Germany = (string)null,
                            Hindi = (string)null,
                            Spanish = (string)null,
                            Uzbek = "Русский"
                        },
                        new
                        {
                            LanguageId = "ba40ed6a-4945-427d-bf5b-eba8009f6f95",
                            Arabic = (string)null,
                            Brazil = (string)null,
                            English = "O'zbek",
                            Germany = (string)null,
                            Hindi = (string)null,
                            Spanish = (string)null,
                            Uzbek = "O'zbek"
                        });
                });

            // This declares Name as the navigation from Language to its owned translations. EF
            // loads owned data together with its owner without an explicit Include.
            b.Navigation("Name");
        });

        // The seed rows are compared with those of the previous model. Changing, adding or
        // removing a row here makes the next migration emit the matching UpdateData, InsertData or
        // DeleteData.
        modelBuilder.Entity("Data.Entities.Currency", b =>
        {
            // AddTicks adds 100-nanosecond units, so 4600 ticks add 460 microseconds. Because the
            // column keeps whole seconds, the database never holds these sub-second parts. Of the
            // two rows, only the UZS row has IsDefault set.
            b.HasData(
                new
                {
                    Id = "74156e17-ba3a-4bd6-9eba-17ebf52cd483",
                    CreatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(4600),
                    CreatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    Currency = "Долли",
                    CurrencyCode = "USD",
                    IsDefault = false,
                    IsDeleted = false,
                    LastUpdatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(4602),
                    LastUpdatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef"
                },
                new
                {
                    Id = "433d42ab-5cbd-41b5-98dd-47ec32b75b17",
                    CreatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(4604),
                    CreatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    Currency = "Сум",
                    CurrencyCode = "UZS",
                    IsDefault = true,
                    IsDeleted = false,
                    LastUpdatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(4604),
                    LastUpdatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef"
                });
        });

        modelBuilder.Entity("Data.Entities.Language", b =>
        {
            // The three Ids match the LanguageId values of the owned Name seed rows, so each
            // Language row gets both its own columns and its translations. Only the row with
            // Culture "ru" is marked as default.
            b.HasData(
                new
                {
                    Id = "24501991-15f7-4dc5-a183-6e04ba42a9a8",
                    CreatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(3986),
                    CreatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    Culture = "eu",
                    IsDefault = false,
                    IsDeleted = false,
                    LastUpdatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(3990),
                    LastUpdatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    LanguageCode = "eng"
                },
                new
                {
                    Id = "8aabc817-8b30-42a9-8ed1-2ac6ceb29e96",
                    CreatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(3984),
                    CreatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    Culture = "ru",
                    IsDefault = true,
                    IsDeleted = false,
                    LastUpdatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(3988),
                    LastUpdatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    LanguageCode = "rus"
                },
                new
                {
                    Id = "ba40ed6a-4945-427d-bf5b-eba8009f6f95",
                    CreatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(3991),
                    CreatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    Culture = "uz",
                    IsDefault = false,
                    IsDeleted = false,
                    LastUpdatedAt = new DateTime(2025, 4, 29, 14, 5, 7, 339, DateTimeKind.Utc).AddTicks(3992),
                    LastUpdatedBy = "520816ee-8e2e-4a50-9ed4-3a7537b97aef",
                    LanguageCode = "uz"
                });
        });

        // A fresh Entity call for a type configured above adds the relationship to the same entity
        // type rather than creating a second one.
        modelBuilder.Entity("Data.Entities.HandlingUnitProduct", b =>
        {
            // This pairs the HandlingUnit reference with a Products collection on HandlingUnit.
            // Cascade and IsRequired match the ReferentialAction.Cascade and the NOT NULL column
            // that Up creates.
            b.HasOne("Data.Entities.HandlingUnit", "HandlingUnit")
                .WithMany("Products")
                .HasForeignKey("HandlingUnitId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            // Navigation marks HandlingUnit as a navigation property, so EF can set it when
            // loading a product and follow it in queries.
            b.Navigation("HandlingUnit");
        });

        // This block repeats the owned Name mapping, and EF applies it to the same owned type. The
        // properties must agree with the earlier declarations, otherwise a later diff would try to
        // alter those columns.
        modelBuilder.Entity("Data.Entities.Language", b =>
        {
            b.OwnsOne("Data.Models.LocalisableString", "Name", b1 =>
                {
                    b1.Property<string>("LanguageId")
                        .HasMaxLength(36)
                        .HasColumnType("nvarchar(36)");

                    b1.Property<string>("Arabic")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameAr")
                        .HasComment("Перевод (ar)");

                    b1.Property<string>("Brazil")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameBr")
                        .HasComment("Перевод (br)");

                    b1.Property<string>("English")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameEn")
                        .HasComment("Перевод (en)");

                    b1.Property<string>("Germany")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameDe")
                        .HasComment("Перевод (de)");

                    b1.Property<string>("Hindi")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameHi")
                        .HasComment("Перевод (hi)");

                    b1.Property<string>("Spanish")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("NameEs")
                        .HasComment("Перевод (es)");

                    b1.Property<string>("Uzbek")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("Name")
                        .HasComment("Перевод (uz)");
                });

            // IsRequired makes Name a required dependent, so EF creates a Name object for every
            // loaded Language even when all its translation columns are NULL.
            b.Navigation("Name")
                .IsRequired();
        });

        // HandlingUnit is given only its Products collection here, the inverse of the reference
        // that the product side declares, so EF sees both ends as one relationship.
        modelBuilder.Entity("Data.Entities.HandlingUnit", b =>
        {
            b.Navigation("Products");
        });
#pragma warning restore 612, 618
    }
}
