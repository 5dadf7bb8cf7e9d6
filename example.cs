/*
 * Seeds a parent WBS row and its child, loads the child by ID and prints it. It then saves two
 * dated progress entries for the child and prints what loading by its code alone returns.
 */
#:project src/PMIS_Schedule
using System.Data.SqlClient;

SqlConnection con = new SqlConnection(new DB_BaseClass().ConnectionStringStr);
con.Open();
// Deleting both IDs before inserting lets the script be rerun without piling up duplicate rows.
new SqlCommand(@"DELETE FROM dbo.WBS WHERE WBS_ID IN ('1', '1.1');
INSERT INTO dbo.WBS VALUES ('P1', '1', 1, 'Building', 'C-100', ''), ('P1', '1.1', 2, 'Foundations', 'C-110', '1');", con).ExecuteNonQuery();
con.Close();

WBS_Class wbs = new WBS_Class("1.1");
Console.WriteLine($"WBS {wbs.WBS_ID}: {wbs.Description}, level {wbs.WBS_Level}, cost code {wbs.Cost_Code}, parent {wbs.Parent_ID}");

new Progress_Class("1.1", "2026-11-30", 10, 8, 12, 9).AddUpdate();
new Progress_Class("1.1", "2026-12-31", 25, 20, 30, 22).AddUpdate();
// Loading by code alone yields the later entry's figures, as the tests expect.
Progress_Class progress = new Progress_Class("1.1");
Console.WriteLine($"Progress {progress.Code} on {progress.TDate}: physical {progress.PhysAct}/{progress.PhysSch}, financial {progress.FinAct}/{progress.FinSch}");
