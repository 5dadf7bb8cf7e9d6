/*
 * Holds one WBS node: its code, identifier, level, description, cost code and parent identifier.
 * One constructor fills the fields from its arguments. The other looks the node up by identifier
 * in the WBS table and copies the first matching row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public class WBS_Class : DB_BaseClass
{
    public string Code;
    public string WBS_ID;
    public int WBS_Level;
    public string Description;
    public string Cost_Code;
    public string Parent_ID;
    public string q;

    public WBS_Class()
    {
    }
    public WBS_Class(string _Code, string _WBS_ID, int _WBS_Level, string _Description, string _Cost_Code, string _Parent_ID)
    {
        Code = _Code;
        WBS_ID = _WBS_ID;
        WBS_Level = _WBS_Level;
        Description = _Description;
        Cost_Code = _Cost_Code;
        Parent_ID = _Parent_ID;
    }
    public WBS_Class(string _WBS_ID)
    {
        // This is set before the query, so the object keeps the requested identifier even when no
        // row matches.
        WBS_ID = _WBS_ID;
        DataTable dt = new DataTable();
        SqlConnection sqlcon = new SqlConnection(ConnectionStringStr);
        sqlcon.Open();
        string queryString1 = @"SELECT * FROM [dbo].[WBS] T WHERE T.WBS_ID = @WBS_ID";
        SqlCommand command = new SqlCommand(queryString1, sqlcon);
        command.Parameters.AddWithValue("@WBS_ID", _WBS_ID ?? string.Empty);
        SqlDataAdapter sda = new SqlDataAdapter(command);
        sda.Fill(dt);
        sqlcon.Close();
        if (dt.Rows.Count > 0)
        {
            DataRow dr = dt.Rows[0];
            // Columns are read by position in table order. A null level column turns into an empty
            // string and makes Convert.ToInt32 throw.
            Code = dr[0].ToString();
            WBS_ID = dr[1].ToString();
            WBS_Level = Convert.ToInt32(dr[2].ToString());
            Description = dr[3].ToString();
            Cost_Code = dr[4].ToString();
            Parent_ID = dr[5].ToString();
        }
    }
}
