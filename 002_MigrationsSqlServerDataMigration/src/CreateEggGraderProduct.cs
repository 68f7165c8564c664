using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace Migrations.SqlServer.Data.Migrations;
public partial class CreateEggGraderProduct : Migration
{
    /// <summary>
    /// EF Core creates migrations by reflection, so keep this parameterless constructor public.
    /// </summary>
    public CreateEggGraderProduct() { }
}
