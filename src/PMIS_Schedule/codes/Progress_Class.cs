/*
 * Holds one progress row for a code: a date string plus scheduled and actual physical and
 * financial values. One constructor loads the first row matching the code from the Progress table,
 * and another takes the values directly. AddUpdate sends the current fields to a stored procedure.
 * The connection string comes from the base class.
 */
using System;
using System.Data;
using System.Data.SqlClient;

public class Progress_Class : DB_BaseClass
{
    public string Code;
    public string TDate;
    public double PhysSch;
    public double PhysAct;
    public double FinSch;
    public double FinAct;

    public Progress_Class()
    {
    }
    public Progress_Class(string _Code)
    {
        SqlConnection sqlcon = new SqlConnection(ConnectionStringStr);
        sqlcon.Open();
        string queryString1 = @"SELECT * FROM [dbo].[Progress] T WHERE T.Code = @Code";
        SqlCommand command = new SqlCommand(queryString1, sqlcon);
        command.Parameters.AddWithValue("@Code", _Code ?? string.Empty);
        DataTable dt = new DataTable();
        SqlDataAdapter sda = new SqlDataAdapter(command);
        sda.Fill(dt);
        sqlcon.Close();
        // When no row matches, the fields keep their defaults: null strings and zero numbers.
        if (dt.Rows.Count > 0)
        {
            DataRow dr = dt.Rows[0];
            // Columns are read by position, so the table must list Code, the date and then the
            // four numeric columns in that order.
            Code = dr[0].ToString();
            TDate = dr[1].ToString();
            PhysSch = Convert.ToDouble(dr[2].ToString());
            PhysAct = Convert.ToDouble(dr[3].ToString());
            FinSch = Convert.ToDouble(dr[4].ToString());
            FinAct = Convert.ToDouble(dr[5].ToString());
        }
    }
    public Progress_Class(string _Code, string _TDate, double _PhysSch, double _PhysAct, double _FinSch, double _FinAct)
    {
        Code = _Code;
        TDate = _TDate;
        PhysSch = _PhysSch;
        PhysAct = _PhysAct;
        FinSch = _FinSch;
        FinAct = _FinAct;
    }
    public void AddUpdate()
    {
        SqlConnection con = new SqlConnection(ConnectionStringStr);
        con.Open();
        // Only the six fields are sent as parameters; the last four procedure arguments are fixed
        // literals.
        string query1 = @"EXEC dbo.sp_Progress_AddUpdate @Code, @TDate, @PhysSch, @PhysAct, @FinSch, @FinAct, 0, 0, '', ''";
        SqlCommand cmd = new SqlCommand(query1, con);
        // Null strings are sent as empty strings so every parameter carries a value.
        cmd.Parameters.AddWithValue("@Code", Code ?? string.Empty);
        cmd.Parameters.AddWithValue("@TDate", TDate ?? string.Empty);
        cmd.Parameters.AddWithValue("@PhysSch", PhysSch);
        cmd.Parameters.AddWithValue("@PhysAct", PhysAct);
        cmd.Parameters.AddWithValue("@FinSch", FinSch);
        cmd.Parameters.AddWithValue("@FinAct", FinAct);
        cmd.ExecuteNonQuery();
        con.Close();
    }
}
