/*
 * Plain record of a cost code's description, last and cumulative cost, WBS link and level; it runs
 * no queries.
 */
using System.Data.SqlClient;

public class CBS_Class : DB_BaseClass
{
    public string Code;
    public string Cost_Code;

    public string Description;
    public double Last_Cost;
    public double Cum_Cost;
    public string WBS_ID;
    public int CBS_Level;

    public CBS_Class()
    {
    }
}
