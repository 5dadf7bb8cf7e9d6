/*
 * Holds the connection string, from PMIS_CONNECTION when set, otherwise a local default.
 */
using System;

public class DB_BaseClass
{
    public string ConnectionStringStr = Environment.GetEnvironmentVariable("PMIS_CONNECTION") ?? "Data Source=localhost;Initial Catalog=PMIS;User ID=sa;Password=";
}
