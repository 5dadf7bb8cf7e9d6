/*
 * Checks loading of progress and WBS records against the database named by DB_BaseClass. Progress
 * is saved through AddUpdate, WBS rows are inserted with raw SQL, and unknown keys must leave
 * fields null.
 */
using System.Data.SqlClient;
using Xunit;

public class ScheduleTests
{
    [Fact]
    public void SavedProgressLoadsWithItsLatestFigures()
    {
        new Progress_Class("T-P1", "2026-01-31", 1, 2, 3, 4).AddUpdate();
        new Progress_Class("T-P1", "2026-02-28", 10.5, 20, 30, 40).AddUpdate();
        Progress_Class progress = new Progress_Class("T-P1");
        // The tuple checks all six fields at once, and the second, later entry's figures must
        // replace the first's.
        Assert.Equal(("T-P1", "2026-02-28", 10.5, 20.0, 30.0, 40.0),
            (progress.Code, progress.TDate, progress.PhysSch, progress.PhysAct, progress.FinSch, progress.FinAct));
    }

    [Fact]
    public void WbsItemLoadsByItsId()
    {
        SqlConnection con = new SqlConnection(new DB_BaseClass().ConnectionStringStr);
        con.Open();
        new SqlCommand("INSERT INTO dbo.WBS VALUES ('P', 'T-W1', 3, 'Roof', 'C-7', 'T-W0')", con).ExecuteNonQuery();
        con.Close();
        WBS_Class wbs = new WBS_Class("T-W1");
        // Inserted values map in column order to code, ID, level, description, cost code and
        // parent.
        Assert.Equal(("P", "T-W1", 3, "Roof", "C-7", "T-W0"),
            (wbs.Code, wbs.WBS_ID, wbs.WBS_Level, wbs.Description, wbs.Cost_Code, wbs.Parent_ID));
    }

    [Fact]
    public void UnknownCodeAndIdLeaveTheFieldsEmpty()
    {
        // An unmatched key leaves the fields at their defaults instead of throwing.
        Assert.Null(new Progress_Class("T-none").TDate);
        Assert.Null(new WBS_Class("T-none").Description);
    }
}
