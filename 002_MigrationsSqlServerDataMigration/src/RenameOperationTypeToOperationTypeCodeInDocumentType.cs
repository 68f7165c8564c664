/*
 * Renames two tables and their operation_type column, and keeps three index names in line with the
 * new names: bsc.cat_document_type becomes bsc.cat_operation_type, and fin.fin_operation becomes
 * fin.operation. In both tables the column becomes operation_type_code. Up applies the renames and
 * Down reverses each of them. In both directions a table is renamed before its column and indexes,
 * because those later calls name the table by the name it has at that moment. BuildTargetModel
 * issues no database commands: it records the entity model as it stands once this migration is
 * applied. The two attributes bind the class to AppDbContext and give it the identifier EF Core
 * uses to order and record applied migrations.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250616171500_RenameOperationTypeToOperationTypeCodeInDocumentType")]
    public partial class RenameOperationTypeToOperationTypeCodeInDocumentType : Migration
    {
        /// <summary>
        /// Runs seven rename operations in the order written. A table rename comes first and the
        /// column and index renames follow, so every later call passes the new table name
        /// (cat_operation_type or operation) rather than the old one.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Passing bsc as both schema and newSchema keeps the table in the same schema, so only
            // its name changes from cat_document_type to cat_operation_type.
            migrationBuilder.RenameTable(
                name: "cat_document_type",
                newName: "cat_operation_type",
                schema: "bsc",
                newSchema: "bsc");
                
            // Names the table cat_operation_type because the call above has already renamed it. If
            // this step ran before the table rename, the table it names would not exist yet.
            migrationBuilder.RenameColumn(
                name: "operation_type",
                table: "cat_operation_type",
                schema: "bsc",
                newName: "operation_type_code");

            // Same pattern for the fin schema: fin_operation becomes operation while the schema
            // stays fin. The column and index calls below depend on this new name.
            migrationBuilder.RenameTable(
            name: "fin_operation",
            schema: "fin",
            newName: "operation",
            newSchema: "fin");

            // Renames the column in the table that is now fin.operation, giving it the same
            // operation_type_code name used in the bsc table.
            migrationBuilder.RenameColumn(
                name: "operation_type",
                table: "operation",
                schema: "fin",
                newName: "operation_type_code");

            // The table has to be given because an index is found through its table. That table is
            // cat_operation_type at this point, since the rename at the top of Up has already run.
            migrationBuilder.RenameIndex(
                name: "ix_bsc_cat_document_operation_type",
                table: "cat_operation_type",
                schema: "bsc",
                newName: "ix_bsc_cat_document_operation_type_code");

            // A second index on the bsc table gets a new name ending in operation_type_code. Down
            // renames it back to ix_bsc_cat_operation_type_operation_type.
            migrationBuilder.RenameIndex(
                name: "ix_bsc_cat_operation_type_operation_type",
                schema: "bsc",
                table: "cat_operation_type",
                newName: "ix_bsc_cat_document_operation_type_operation_type_code");

            // Renames the only fin index here. It is reached through the table's new name,
            // operation, in schema fin.
            migrationBuilder.RenameIndex(
                name: "ix_fin_operation_operation_type",
                schema: "fin",
                table: "operation",
                newName: "ix_fin_operation_operation_type_code");
        }

        /// <summary>
        /// Undoes Up call by call, each time with the old and new names swapped. Tables are renamed
        /// back first, so the column and index calls that follow use the restored names
        /// cat_document_type and fin_operation. Running Up and then Down leaves the table, column
        /// and index names as they were before Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Gives the bsc table its earlier name back, in the same schema. The column and index
            // calls below therefore address cat_document_type.
            migrationBuilder.RenameTable(
                name: "cat_operation_type",
                newName: "cat_document_type",
                schema: "bsc",
                newSchema: "bsc");

            // The table is already called cat_document_type again at this step, so that is the
            // name passed here. operation_type_code reverts to operation_type.
            migrationBuilder.RenameColumn(
                name: "operation_type_code",
                table: "cat_document_type",
                schema: "bsc",
                newName: "operation_type");

            // Reverses the fin table rename. The column and index steps below refer to
            // fin_operation for that reason.
            migrationBuilder.RenameTable(
                name: "operation",
                schema: "fin",
                newName: "fin_operation",
                newSchema: "fin");
                
            // Restores the column name in fin.fin_operation, matching the table name restored just
            // above.
            migrationBuilder.RenameColumn(
                name: "operation_type_code",
                table: "fin_operation",
                schema: "fin",
                newName: "operation_type");

            // Reverses the index rename made in Up. The index is found through the table's
            // restored name, cat_document_type.
            migrationBuilder.RenameIndex(
                name: "ix_bsc_cat_document_operation_type_code",
                table: "cat_document_type",
                schema: "bsc",
                newName: "ix_bsc_cat_document_operation_type");
                
            // Gives back the name ix_bsc_cat_operation_type_operation_type. That is the name this
            // index had before Up, even though the table it sits on is now cat_document_type
            // again.
            migrationBuilder.RenameIndex(
                name: "ix_bsc_cat_document_operation_type_operation_type_code",
                schema: "bsc",
                table: "cat_document_type",
                newName: "ix_bsc_cat_operation_type_operation_type");

            // Last reversal: the fin index returns to ix_fin_operation_operation_type on the table
            // restored as fin_operation.
            migrationBuilder.RenameIndex(
                name: "ix_fin_operation_operation_type_code",
                schema: "fin",
                table: "fin_operation",
                newName: "ix_fin_operation_operation_type");
                
            
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
                // ProductVersion records which EF Core version wrote this model.
                // MaxIdentifierLength caps names that EF Core generates itself, such as key, index
                // and constraint names, at 63 characters; longer names are shortened.
                modelBuilder
                    .HasAnnotation("ProductVersion", "9.0.5")
                    .HasAnnotation("Relational:MaxIdentifierLength", 63);

                // Makes IDENTITY the model-wide default for generating integer key values. Each
                // int Id below also opts in explicitly.
                SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

                // Account entity, mapped to acc.acc_account. Its relationships and the owned
                // balance are configured in a later block on the same entity. The indexes at the
                // end of this block cover the two foreign-key columns and several name, type and
                // timestamp combinations.
                modelBuilder.Entity("Data.Entities.AccountEntity", b =>
                    {
                        // The key column has its own JSON name annotation (id), so the property
                        // name and the serialized name can differ.
                        b.Property<int>("Id")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("Relational:JsonPropertyName", "id")
                            .HasColumnName("id");

                        // The database fills Id from an IDENTITY counter on insert. With EF Core's
                        // default seed and increment of 1, the first three rows get 1, 2 and 3.
                        SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                        // IsRequired makes the column NOT NULL, and ValueGeneratedOnAdd tells EF
                        // Core the store can provide the value on insert. The same pair recurs on
                        // most string columns in this model.
                        b.Property<string>("AccountCode")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("account_code")
                            .HasAnnotation("Relational:JsonPropertyName", "accountCode");

                        b.Property<bool>("AccountIsActive")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("account_is_active")
                            .HasAnnotation("Relational:JsonPropertyName", "accountIsActive");

                        b.Property<string>("AccountName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("account_name")
                            .HasAnnotation("Relational:JsonPropertyName", "accountName");

                        b.Property<int>("AccountType")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasColumnName("account_type")
                            .HasAnnotation("Relational:JsonPropertyName", "accountType");

                        // The property CurrentStatus maps to column current_status_rel_status_id.
                        // It is the foreign key configured later against the account status
                        // entity.
                        b.Property<int>("CurrentStatus")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasColumnName("current_status_rel_status_id")
                            .HasAnnotation("Relational:JsonPropertyName", "currentStatus");

                        // Stored as a timestamp with time zone, so the offset portion of the
                        // DateTimeOffset is kept in a form the column type can hold.
                        b.Property<DateTimeOffset>("DbCreatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("created_at")
                            .HasAnnotation("Relational:JsonPropertyName", "createdAt");

                        // A nullable Guid with no generation setting, so the value is whatever the
                        // application assigns, or NULL.
                        b.Property<Guid?>("DbCreatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("created_by")
                            .HasAnnotation("Relational:JsonPropertyName", "createdBy");

                        b.Property<DateTimeOffset>("DbUpdatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("updated_at")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedAt");

                        b.Property<Guid?>("DbUpdatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("updated_by")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedBy");

                        // Level maps to account_level, which is nullable because the property is
                        // int?.
                        b.Property<int?>("Level")
                            .HasColumnType("int")
                            .HasColumnName("account_level")
                            .HasAnnotation("Relational:JsonPropertyName", "level");

                        // Nullable foreign key to the account tier. A NULL here means the account
                        // has no parent tier.
                        b.Property<int?>("ParentTier")
                            .HasColumnType("int")
                            .HasColumnName("parent_rel_tier_id")
                            .HasAnnotation("Relational:JsonPropertyName", "parentTier");

                        b.HasKey("Id");

                        b.HasIndex("CurrentStatus");

                        b.HasIndex("ParentTier");

                        // In composite indexes such as this one the column order matters. An index
                        // on AccountName then DbCreatedAt serves lookups that filter on
                        // AccountName, optionally narrowed or ordered by DbCreatedAt. It does not
                        // help a filter on DbCreatedAt alone, which has its own index below.
                        b.HasIndex("AccountName", "DbCreatedAt");

                        b.HasIndex("AccountName", "DbUpdatedAt");

                        b.HasIndex("AccountType", "DbUpdatedAt");

                        b.HasIndex("DbCreatedAt");

                        b.HasIndex("DbUpdatedAt");

                        b.ToTable("acc_account", "acc");
                    });

                // Document event entity, mapped to fin.fin_vw_document_event. Several properties
                // here have no JSON name annotation. The Party*Id properties have no column name
                // either, so their columns take the property names.
                modelBuilder.Entity("Data.Entities.DocumentEventEntity", b =>
                    {
                        b.Property<int>("Id")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("Relational:JsonPropertyName", "id")
                            .HasColumnName("id");

                        SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                        // The date column type keeps only the calendar date. Any time part of the
                        // DateTime is not stored.
                        b.Property<DateTime?>("AutoRunEventDate")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("date")
                            .HasColumnName("auto_run_event_date");

                        // Unlike the account and fund audit timestamps, these are nullable
                        // DateTime rather than DateTimeOffset, over the same column type.
                        b.Property<DateTime?>("DbCreatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("created_at")
                            .HasAnnotation("Relational:JsonPropertyName", "createdAt");

                        b.Property<Guid?>("DbCreatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("created_by")
                            .HasAnnotation("Relational:JsonPropertyName", "createdBy");

                        b.Property<DateTime?>("DbUpdatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("updated_at")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedAt");

                        b.Property<Guid?>("DbUpdatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("updated_by")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedBy");

                        b.Property<DateTime>("DocumentDate")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("date")
                            .HasColumnName("document_date");

                        // A non-nullable Guid without value generation, so the application has to
                        // set it before insert.
                        b.Property<Guid>("DocumentDetailId")
                            .HasColumnType("uuid")
                            .HasColumnName("document_detail_id");

                        b.Property<string>("DocumentNumber")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("document_number");

                        // Document operation type is held as a citext string, not as a key into
                        // the operation type table.
                        b.Property<string>("DocumentOperationType")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("document_operation_type");

                        b.Property<string>("DocumentType")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("document_type");

                        b.Property<Guid>("EventId")
                            .HasColumnType("uuid")
                            .HasColumnName("event_id");

                        b.Property<DateTime?>("EventSettledAt")
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("event_settled_at");

                        b.Property<int>("EventStatus")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasColumnName("event_status");

                        b.Property<int>("EventType")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasColumnName("event_type");

                        // The CLR type is nullable but IsRequired makes the column NOT NULL, so
                        // saving an event whose FacilityId is null fails. The property is also
                        // indexed alone and together with DbUpdatedAt below.
                        b.Property<Guid?>("FacilityId")
                            .IsRequired()
                            .HasColumnType("uuid")
                            .HasColumnName("facility_id")
                            .HasAnnotation("Relational:JsonPropertyName", "facilityId");

                        // The fiscal date and the fiscal month, quarter and year numbers are
                        // stored as separate columns, each generated on add.
                        b.Property<DateTime>("FiscalDate")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("date")
                            .HasColumnName("fiscal_date");

                        b.Property<int>("FiscalMonthNumber")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasColumnName("fiscal_month_number");

                        b.Property<int>("FiscalQuarterNumber")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasColumnName("fiscal_quarter_number");

                        b.Property<int>("FiscalYearNumber")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasColumnName("fiscal_year_number");

                        b.Property<string>("LegalEntityCode")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("legal_entity_code");

                        b.Property<Guid>("LegalEntityId")
                            .HasColumnType("uuid")
                            .HasColumnName("legal_entity_id");

                        b.Property<DateTime?>("OriginalEventSettledAt")
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("original_event_settled_at");

                        // No HasColumnName, so the column is named PartyCompanyId after the
                        // property. The same holds for the other Party*Id columns and
                        // SubDocumentType below.
                        b.Property<Guid>("PartyCompanyId")
                            .HasColumnType("uuid");

                        b.Property<Guid>("PartyCustomerId")
                            .HasColumnType("uuid");

                        b.Property<Guid>("PartyLenderId")
                            .HasColumnType("uuid");

                        b.Property<Guid>("PartyNonLenderId")
                            .HasColumnType("uuid");

                        b.Property<Guid>("PartyPropertyId")
                            .HasColumnType("uuid");

                        b.Property<string>("PartyVendorName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("party_vendor_name");

                        b.Property<bool>("PostToIntacctInd")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("post_to_intacct_ind");

                        // numeric(30, 2) holds up to 28 digits before the decimal point and
                        // exactly two after it.
                        b.Property<decimal>("SmallAmount")
                            .HasColumnType("numeric(30, 2)")
                            .HasColumnName("small_amount")
                            .HasAnnotation("Relational:JsonPropertyName", "smallAmount");

                        b.Property<int?>("SubDocumentType")
                            .HasColumnType("int");

                        // A single-column key on the int Id, which gets IDENTITY values from the
                        // call above.
                        b.HasKey("Id");

                        // Each of these composite indexes puts an identifier first and a timestamp
                        // second, so lookups by that identifier can also filter or sort by
                        // creation or update time.
                        b.HasIndex("DocumentDetailId", "DbUpdatedAt");

                        b.HasIndex("EventId", "DbUpdatedAt");

                        b.HasIndex("PartyLenderId", "DbUpdatedAt");

                        b.HasIndex("PartyVendorName", "DbUpdatedAt");

                        b.HasIndex("EventId", "DbCreatedAt");

                        b.HasIndex("FacilityId");

                        b.HasIndex("FacilityId", "DbUpdatedAt");

                        // LegalEntityCode is indexed both alone and together with DbUpdatedAt. The
                        // second index serves code lookups ordered by update time.
                        b.HasIndex("LegalEntityCode");

                        b.HasIndex("LegalEntityId");

                        b.HasIndex("LegalEntityCode", "DbUpdatedAt");

                        b.ToTable("fin_vw_document_event", "fin");
                    });

                // This entity maps to bsc.cat_operation_type, the table name that Up produces. Its
                // OperationTypeCode property maps to operation_type_code, the column name that Up
                // produces, so the model matches the schema after Up.
                modelBuilder.Entity("Data.Entities.DocumentTypeEntity", b =>
                    {
                        b.Property<int>("Id")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("Relational:JsonPropertyName", "id")
                            .HasColumnName("id");

                        SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                        // This entity has two sets of audit columns: created_at, updated_at and
                        // their by columns, and rec_* columns that also store user names.
                        b.Property<DateTime>("DbCreatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("created_at")
                            .HasAnnotation("Relational:JsonPropertyName", "createdAt");

                        b.Property<Guid?>("DbCreatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("created_by")
                            .HasAnnotation("Relational:JsonPropertyName", "createdBy");

                        b.Property<DateTime>("DbUpdatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("updated_at")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedAt");

                        b.Property<Guid?>("DbUpdatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("updated_by")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedBy");

                        // numeric(10, 2) allows at most 99999999.99. Together with tax_rate it is
                        // governed by the check constraint declared at the end of this block.
                        b.Property<decimal?>("FeeAmount")
                            .HasColumnType("numeric(10, 2)")
                            .HasColumnName("fee_amount");

                        // Non-nullable flags with value generation, while
                        // IsBeyondApplicationAllowed and IsSubject85 below are nullable and have
                        // no generation.
                        b.Property<bool>("HasSubDocuments")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_sub_documents");

                        b.Property<bool?>("IsBeyondApplicationAllowed")
                            .HasColumnType("boolean")
                            .HasColumnName("is_beyond_application_allowed");

                        b.Property<bool>("IsPercentage")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("is_percentage");

                        b.Property<bool?>("IsSubject85")
                            .HasColumnType("boolean")
                            .HasColumnName("is_subject85");

                        // Required citext code, now stored under the renamed column. It leads the
                        // composite index with DbUpdatedAt below.
                        b.Property<string>("OperationTypeCode")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("operation_type_code");

                        b.Property<DateTime>("RecCreatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("rec_created_at")
                            .HasAnnotation("Relational:JsonPropertyName", "recCreatedAt");

                        b.Property<Guid?>("RecCreatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("rec_created_by")
                            .HasAnnotation("Relational:JsonPropertyName", "recCreatedBy");

                        b.Property<string>("RecCreatedByName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("rec_created_by_name")
                            .HasAnnotation("Relational:JsonPropertyName", "recCreatedByName");

                        b.Property<DateTime>("RecUpdatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("rec_updated_at")
                            .HasAnnotation("Relational:JsonPropertyName", "recUpdatedAt");

                        b.Property<Guid?>("RecUpdatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("rec_updated_by")
                            .HasAnnotation("Relational:JsonPropertyName", "recUpdatedBy");

                        b.Property<string>("RecUpdatedByName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("rec_updated_by_name")
                            .HasAnnotation("Relational:JsonPropertyName", "recUpdatedByName");

                        // numeric(18, 10) keeps ten decimal places and up to eight digits before
                        // the point. A rate such as 0.0725 is stored as 0.0725000000.
                        b.Property<decimal?>("TaxRate")
                            .HasColumnType("numeric(18, 10)")
                            .HasColumnName("tax_rate");

                        // Nullable foreign key to the template entity, indexed below. The
                        // relationship itself is configured in the later blocks on this entity.
                        b.Property<int?>("TemplateId")
                            .HasColumnType("int")
                            .HasColumnName("template_id");

                        b.Property<decimal?>("UmbrellaFactor")
                            .HasColumnType("numeric(10, 2)")
                            .HasColumnName("umbrella_factor");

                        b.HasKey("Id");

                        b.HasIndex("TemplateId");

                        b.HasIndex("OperationTypeCode", "DbUpdatedAt");

                        // This ToTable overload takes a table builder so that a check constraint
                        // can be attached to the same table.
                        b.ToTable("cat_operation_type", "bsc", t =>
                            {
                                // Allows a row only if at most one of fee_amount and tax_rate is
                                // set, and only if the one that is set is positive. Fee 5.00 with
                                // rate NULL passes, both NULL passes, fee 0.00 with rate NULL
                                // fails, and fee 5.00 with rate 0.07 fails. The newlines and
                                // spaces inside the string are part of the stored SQL text.
                                t.HasCheckConstraint("ck_cat_operation_type_fee_amount_or_rate", "\n                            (fee_amount IS NOT NULL AND fee_amount > 0 AND tax_rate IS NULL)\n                            OR (fee_amount IS NULL AND tax_rate IS NOT NULL AND tax_rate > 0)\n                            OR (fee_amount IS NULL AND tax_rate IS NULL)\n                        ");
                            });
                    });

                // Facility entity, mapped to bsc.vw_cat_facility. It has a Guid key and audit
                // columns that hold user ids and full names.
                modelBuilder.Entity("Data.Entities.FacilityEntity", b =>
                    {
                        // HasDefaultValueSql makes the database evaluate gen_random_uuid() for the
                        // key when an insert leaves it to the store.
                        b.Property<Guid>("Id")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("uuid")
                            .HasAnnotation("Relational:JsonPropertyName", "id")
                            .HasColumnName("id")
                            .HasDefaultValueSql("gen_random_uuid()");

                        b.Property<DateTimeOffset>("DbCreatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("created_at")
                            .HasAnnotation("Relational:JsonPropertyName", "dbCreatedAt");

                        b.Property<Guid?>("DbCreatedByUserId")
                            .HasColumnType("uuid")
                            .HasColumnName("db_created_by_user_id")
                            .HasAnnotation("Relational:JsonPropertyName", "dbCreatedByUserId");

                        b.Property<string>("DbCreatedUserFullName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("db_created_user_full_name")
                            .HasAnnotation("Relational:JsonPropertyName", "dbCreatedUserFullName");

                        b.Property<DateTimeOffset>("DbUpdatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("updated_at")
                            .HasAnnotation("Relational:JsonPropertyName", "dbUpdatedAt");

                        b.Property<Guid?>("DbUpdatedByUserId")
                            .HasColumnType("uuid")
                            .HasColumnName("db_updated_by_user_id")
                            .HasAnnotation("Relational:JsonPropertyName", "dbUpdatedByUserId");

                        b.Property<string>("DbUpdatedUserFullName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("db_updated_user_full_name")
                            .HasAnnotation("Relational:JsonPropertyName", "dbUpdatedUserFullName");

                        // FacilityGuid is a second Guid column separate from the key Id. It leads
                        // a composite index with DbUpdatedAt.
                        b.Property<Guid>("FacilityGuid")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("uuid")
                            .HasColumnName("facility_guid")
                            .HasAnnotation("Relational:JsonPropertyName", "facilityGuid");

                        b.Property<string>("FacilityName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("facility_name")
                            .HasAnnotation("Relational:JsonPropertyName", "facilityName");

                        // FundId is the required foreign key to the fund, configured later with
                        // cascade delete. It is indexed alone and together with DbUpdatedAt.
                        b.Property<Guid>("FundId")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("uuid")
                            .HasColumnName("fund_id")
                            .HasAnnotation("Relational:JsonPropertyName", "fundId");

                        b.Property<string>("FundName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("fund_name")
                            .HasAnnotation("Relational:JsonPropertyName", "fundName");

                        b.Property<bool>("HasArIntaceController")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_ar_intace_controller")
                            .HasAnnotation("Relational:JsonPropertyName", "hasArIntaceController");

                        b.Property<bool>("HasCollateral")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_collateral")
                            .HasAnnotation("Relational:JsonPropertyName", "hasCollateral");

                        b.Property<bool>("HasFider")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_fider")
                            .HasAnnotation("Relational:JsonPropertyName", "hasFider");

                        b.Property<bool>("HasReserve")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_reserve")
                            .HasAnnotation("Relational:JsonPropertyName", "hasReserve");

                        b.Property<bool>("HasRevolver")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_revolver")
                            .HasAnnotation("Relational:JsonPropertyName", "hasRevolver");

                        b.Property<bool>("HasTdr")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_tdr")
                            .HasAnnotation("Relational:JsonPropertyName", "hasTdr");

                        b.Property<bool>("HasTerm")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_term")
                            .HasAnnotation("Relational:JsonPropertyName", "hasTerm");

                        b.Property<bool>("HasVendor")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("has_vendor")
                            .HasAnnotation("Relational:JsonPropertyName", "hasVendor");

                        b.Property<bool>("IsActive")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("is_active")
                            .HasAnnotation("Relational:JsonPropertyName", "isActive");

                        b.Property<bool>("IsDeleted")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("boolean")
                            .HasColumnName("is_deleted")
                            .HasAnnotation("Relational:JsonPropertyName", "isDeleted");

                        // A non-nullable int with no value generation, so the application supplies
                        // it. The column is named line_of_businesses_drp_line_of_businesses.
                        b.Property<int>("LineOfBusinesses")
                            .HasColumnType("int")
                            .HasColumnName("line_of_businesses_drp_line_of_businesses");

                        // Optional funding limits with two decimal places. A NULL value means no
                        // limit is recorded.
                        b.Property<decimal?>("MaximumFunding")
                            .HasColumnType("numeric(30,2)")
                            .HasColumnName("maximum_funding")
                            .HasAnnotation("Relational:JsonPropertyName", "maximumFunding");

                        b.Property<decimal?>("MinimumFunding")
                            .HasColumnType("numeric(30,2)")
                            .HasColumnName("minimum_funding")
                            .HasAnnotation("Relational:JsonPropertyName", "minimumFunding");

                        b.HasKey("Id");

                        b.HasIndex("FacilityGuid", "DbUpdatedAt");

                        b.HasIndex("FundId");

                        b.HasIndex("FundId", "DbUpdatedAt");

                        b.ToTable("vw_cat_facility", "bsc");
                    });

                // Fund entity, mapped to bsc.vw_cat_fund. Facilities point to it through FundId.
                modelBuilder.Entity("Data.Entities.FundEntity", b =>
                    {
                        b.Property<Guid>("Id")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("uuid")
                            .HasAnnotation("Relational:JsonPropertyName", "id")
                            .HasColumnName("id")
                            .HasDefaultValueSql("gen_random_uuid()");

                        b.Property<DateTimeOffset>("DbCreatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("created_at")
                            .HasAnnotation("Relational:JsonPropertyName", "createdAt");

                        b.Property<Guid?>("DbCreatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("created_by")
                            .HasAnnotation("Relational:JsonPropertyName", "createdBy");

                        b.Property<DateTimeOffset>("DbUpdatedAt")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("timestamp with time zone")
                            .HasColumnName("updated_at")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedAt");

                        b.Property<Guid?>("DbUpdatedBy")
                            .HasColumnType("uuid")
                            .HasColumnName("updated_by")
                            .HasAnnotation("Relational:JsonPropertyName", "updatedBy");

                        // FundGuid is separate from the key Id and is indexed together with
                        // DbUpdatedAt.
                        b.Property<Guid>("FundGuid")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("uuid")
                            .HasColumnName("fund_guid")
                            .HasAnnotation("Relational:JsonPropertyName", "fundGuid");

                        b.Property<string>("FundName")
                            .IsRequired()
                            .ValueGeneratedOnAdd()
                            .HasColumnType("citext")
                            .HasColumnName("fund_name")
                            .HasAnnotation("Relational:JsonPropertyName", "fundName");

                        b.HasKey("Id");

                        b.HasIndex("FundGuid", "DbUpdatedAt");

                        b.ToTable("vw_cat_fund", "bsc");
                    });

                // Legal entity, mapped to bsc.vw_cat_legal_entity. Both of its foreign keys refer
                // back to the same entity, which makes a hierarchy.
                modelBuilder.Entity("Data.Entities.LegalEntityEntity", b =>
                    {
                        b.Property<Guid>("Id")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("uuid")
                            .HasAnnotation("Relational:JsonPropertyName", "id")
                            .HasColumnName("id")
                            .HasDefaultValueSql("gen_random_uuid()");

                        // Nullable, so a legal entity can exist without an owning entity. The
                        // matching relationship is configured further down with Restrict.
                        b.Property<Guid?>("OwningLegalEntityId")
                            .HasColumnType("uuid")
                            .HasColumnName("owning_legal_entity_id")
                            .HasAnnotation("Relational:JsonPropertyName", "owningLegalEntityId");

                        b.Property<Guid?>("ParentLegalEntityId")
                            .HasColumnType("uuid")
                            .HasColumnName("parent_legal_entity_id")
                            .HasAnnotation("Relational:JsonPropertyName", "parentLegalEntityId");

                        b.HasKey("Id");

                        b.HasIndex("OwningLegalEntityId");

                        b.HasIndex("ParentLegalEntityId");

                        b.ToTable("vw_cat_legal_entity", "bsc");
                    });

                // Second block for the account entity. It adds the two foreign-key relationships
                // and the owned balance to the properties declared in the first block.
                modelBuilder.Entity("Data.Entities.AccountEntity", b =>
                    {
                        // Restrict makes the database reject deleting a status row that any
                        // account still refers to. IsRequired matches the non-nullable
                        // CurrentStatus column.
                        b.HasOne("Data.Entities.AccountStatusEntity", "CurrentStatusRelation")
                            .WithMany()
                            .HasForeignKey("CurrentStatus")
                            .OnDelete(DeleteBehavior.Restrict)
                            .IsRequired()
                            .HasConstraintName("fk_acc_account_acc_account_status_current_status_rel_status_id");

                        // Optional, because ParentTier is int?. Deleting a tier that accounts
                        // still refer to is rejected, while accounts with NULL are unaffected.
                        b.HasOne("Data.Entities.AccountTierEntity", "ParentTierRelation")
                            .WithMany()
                            .HasForeignKey("ParentTier")
                            .OnDelete(DeleteBehavior.Restrict)
                            .HasConstraintName("fk_acc_account_acc_account_tier_parent_rel_tier_id");

                        // The owned MoneyEmbeddable is stored inside acc_account itself as the
                        // columns account_balance and account_balance_currency, not in a table of
                        // its own.
                        b.OwnsOne("Data.Entities.MoneyEmbeddable", "AccountBalance", b1 =>
                            {
                                // The owned type's key is AccountEntityId, which holds the owning
                                // account's Id. It is what ties each balance row part to its
                                // account row.
                                b1.Property<int>("AccountEntityId")
                                    .HasColumnType("int");

                                b1.Property<decimal>("Amount")
                                    .HasColumnType("numeric(30,2)")
                                    .HasColumnName("account_balance")
                                    .HasAnnotation("Relational:JsonPropertyName", "balance");

                                // Limited to three characters, with a column type of varying
                                // character length up to 3. A longer currency value does not fit
                                // the column.
                                b1.Property<string>("Currency")
                                    .IsRequired()
                                    .ValueGeneratedOnAdd()
                                    .HasMaxLength(3)
                                    .HasColumnType("character varying(3)")
                                    .HasColumnName("account_balance_currency")
                                    .HasAnnotation("Relational:JsonPropertyName", "currency");

                                b1.HasKey("AccountEntityId");

                                // Naming the owner's table makes both types share acc_account. One
                                // row then holds the account and its balance.
                                b1.ToTable("acc_account");

                                b1.WithOwner()
                                    .HasForeignKey("AccountEntityId");
                            });

                        // Marks the balance as required, so every account row carries both balance
                        // columns. Two later blocks repeat this same setting.
                        b.Navigation("AccountBalance")
                            .IsRequired();

                        b.Navigation("CurrentStatusRelation");

                        b.Navigation("ParentTierRelation");
                    });

                // The address row refers to its party through PartyId, and PartyEntity exposes the
                // addresses as its Address collection.
                modelBuilder.Entity("Data.Entities.PartyAddressEntity", b =>
                    {
                        b.HasOne("Data.Entities.PartyEntity", "Party")
                            .WithMany("Address")
                            .HasForeignKey("PartyId")
                            .HasConstraintName("fk_par_party_address_party_id");

                        b.Navigation("Party");
                    });

                // Same shape as the address relationship, using PartyEntity's Contact collection.
                modelBuilder.Entity("Data.Entities.PartyContactEntity", b =>
                    {
                        b.HasOne("Data.Entities.PartyEntity", "Party")
                            .WithMany("Contact")
                            .HasForeignKey("PartyId")
                            .HasConstraintName("fk_par_party_contact_party_id");

                        b.Navigation("Party");
                    });

                // First of two blocks that configure the relationship from the operation type
                // entity to its template.
                modelBuilder.Entity("Data.Entities.DocumentTypeEntity", b =>
                    {
                        // This relationship carries an explicit constraint name. The block below
                        // configures the same relationship and adds cascade delete.
                        b.HasOne("Data.Entities.TemplateEntity", "Template")
                            .WithMany("DocumentTypes")
                            .HasForeignKey("TemplateId")
                            .HasConstraintName("fk_bsc_cat_document_type_bsc_cat_template_template_id");

                        b.Navigation("Template");
                    });

                modelBuilder.Entity("Data.Entities.DocumentTypeEntity", b =>
                    {
                        // Cascade means deleting a template also deletes the rows in
                        // cat_operation_type that refer to it. IsRequired marks this foreign key
                        // as required in the model.
                        b.HasOne("Data.Entities.TemplateEntity", "Template")
                            .WithMany("DocumentTypes")
                            .HasForeignKey("TemplateId")
                            .OnDelete(DeleteBehavior.Cascade)
                            .IsRequired();

                        b.Navigation("Template");
                    });

                // Required link from facility to fund with cascade delete. Removing a fund removes
                // its facilities, and a facility cannot exist without a fund.
                modelBuilder.Entity("Data.Entities.FacilityEntity", b =>
                    {
                        b.HasOne("Data.Entities.FundEntity", "Fund")
                            .WithMany("Facilities")
                            .HasForeignKey("FundId")
                            .OnDelete(DeleteBehavior.Cascade)
                            .IsRequired()
                            .HasConstraintName("fk_vw_cat_facility_vw_cat_fund_fund_id");

                        b.Navigation("Fund");
                    });

                // Repeats the facility-to-fund configuration with the same settings, so the
                // resulting model is the same as after the block above.
                modelBuilder.Entity("Data.Entities.FacilityEntity", b =>
                    {
                        b.HasOne("Data.Entities.FundEntity", "Fund")
                            .WithMany("Facilities")
                            .HasForeignKey("FundId")
                            .OnDelete(DeleteBehavior.Cascade)
                            .IsRequired()
                            .HasConstraintName("fk_vw_cat_facility_vw_cat_fund_fund_id");

                        b.Navigation("Fund");
                    });

                // Two self-references on the legal entity, both with Restrict. An entity cannot be
                // deleted while another entity names it as parent or as owner.
                modelBuilder.Entity("Data.Entities.LegalEntityEntity", b =>
                    {
                        // Parent link, read back through the ParentLegalEntities collection on the
                        // referenced entity.
                        b.HasOne("Data.Entities.LegalEntityEntity", "ParentLegalEntity")
                            .WithMany("ParentLegalEntities")
                            .HasForeignKey("ParentLegalEntityId")
                            .OnDelete(DeleteBehavior.Restrict)
                            .HasConstraintName("fk_vw_cat_legal_entity_vw_cat_legal_entity_parent_legal_entity_id");

                        // Owning link, with its own foreign key column and constraint name. It is
                        // kept separate from the parent link, so one entity can have different
                        // parent and owning entities.
                        b.HasOne("Data.Entities.LegalEntityEntity", "OwningLegalEntity")
                            .WithMany("OwningLegalEntities")
                            .HasForeignKey("OwningLegalEntityId")
                            .OnDelete(DeleteBehavior.Restrict)
                            .HasConstraintName("fk_vw_cat_legal_entity_vw_cat_legal_entity_owning_legal_entity_id");

                        b.Navigation("OwningLegalEntity");

                        b.Navigation("ParentLegalEntity");
                    });

                // Configures the party link of the address with cascade delete and the constraint
                // name fk_par_party_address_par_party_party_id. Passing null as the navigation
                // name means this call names no reference property on the address side.
                modelBuilder.Entity("Data.Entities.PartyAddressEntity", b =>
                    {
                        b.HasOne("Data.Entities.PartyEntity", null)
                            .WithMany("Address")
                            .HasForeignKey("PartyId")
                            .OnDelete(DeleteBehavior.Cascade)
                            .HasConstraintName("fk_par_party_address_par_party_party_id");
                    });

                // Contact counterpart of the block above: cascade delete, and the constraint name
                // fk_par_party_contact_par_party_party_id.
                modelBuilder.Entity("Data.Entities.PartyContactEntity", b =>
                    {
                        b.HasOne("Data.Entities.PartyEntity", null)
                            .WithMany("Contact")
                            .HasForeignKey("PartyId")
                            .OnDelete(DeleteBehavior.Cascade)
                            .HasConstraintName("fk_par_party_contact_par_party_party_id");
                    });

                // A relationship row links two parties in the roles Child and Parent. Both foreign
                // keys use Restrict, so a party cannot be deleted while any relationship row
                // refers to it in either role.
                modelBuilder.Entity("Data.Entities.PartyRelationshipEntity", b =>
                    {
                        b.HasOne("Data.Entities.PartyEntity", "Child")
                            .WithMany()
                            .HasForeignKey("ChildId")
                            .OnDelete(DeleteBehavior.Restrict)
                            .HasConstraintName("fk_par_party_relationship_par_party_child_id");

                        b.HasOne("Data.Entities.PartyEntity", "Parent")
                            .WithMany()
                            .HasForeignKey("ParentId")
                            .OnDelete(DeleteBehavior.Restrict)
                            .HasConstraintName("fk_par_party_relationship_par_party_parent_id");

                        b.Navigation("Child");

                        b.Navigation("Parent");
                    });

                // Repeats the required setting for the account balance navigation.
                modelBuilder.Entity("Data.Entities.AccountEntity", b =>
                    {
                        b.Navigation("AccountBalance")
                            .IsRequired();
                    });

                // Declares the principal side of the party relationships, the Address and Contact
                // collections that the address and contact foreign keys fill.
                modelBuilder.Entity("Data.Entities.PartyEntity", b =>
                    {
                        b.Navigation("Address");

                        b.Navigation("Contact");
                    });

                // Template's DocumentTypes collection is the inverse of the TemplateId foreign key
                // on the operation type entity.
                modelBuilder.Entity("Data.Entities.TemplateEntity", b =>
                    {
                        b.Navigation("DocumentTypes");
                    });

                modelBuilder.Entity("Data.Entities.AccountEntity", b =>
                    {
                        b.Navigation("AccountBalance")
                            .IsRequired();
                    });

                // Fund's Facilities collection holds the facilities whose FundId points at the
                // fund.
                modelBuilder.Entity("Data.Entities.FundEntity", b =>
                    {
                        b.Navigation("Facilities");
                    });

                // Inverse collections of the two legal entity self-references, one for owned
                // entities and one for child entities.
                modelBuilder.Entity("Data.Entities.LegalEntityEntity", b =>
                    {
                        b.Navigation("OwningLegalEntities");

                        b.Navigation("ParentLegalEntities");
                    });

                // Declares the DocumentTypes navigation again, as the earlier template block does.
                modelBuilder.Entity("Data.Entities.TemplateEntity", b =>
                    {
                        b.Navigation("DocumentTypes");
                    });
        }
    }
}
