using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Npgsql;
using Xunit;

namespace IxviTra.Adapter.BizComponent.OMP.Tests
{
    /// <summary>
    /// The HealthCare replacement that stubs/start-db.sh sets up, and parameterized SQL on it for the
    /// tests' own rows: values bind in order to @p0, @p1, ...
    /// </summary>
    internal static class HealthCare
    {
        internal static readonly string Connection = Environment.GetEnvironmentVariable("HEALTHCARE_CONNECTION")
            ?? "Host=localhost;Database=healthcare;Username=postgres;Password=postgres";

        internal static readonly Database Db = new SqlDatabase(Connection);

        static HealthCare()
        {
            // Empties the tables, so that the tests' keys are free again on a second run.
            Exec(@"DO $$ BEGIN EXECUTE (SELECT 'TRUNCATE ' || string_agg('dbo.' || tablename, ', ') FROM pg_tables WHERE schemaname = 'dbo'); END $$");
        }

        internal static void Exec(string sql, params object[] values)
        {
            Db.ExecuteNonQuery(Command(sql, values));
        }

        internal static object[] Row(string sql, params object[] values)
        {
            using (IDataReader reader = Db.ExecuteReader(Command(sql, values)))
            {
                Assert.True(reader.Read(), "no row: " + sql);
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                return row;
            }
        }

        private static DbCommand Command(string sql, object[] values)
        {
            DbCommand cmd = Db.GetSqlStringCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new NpgsqlParameter("p" + i, values[i] ?? DBNull.Value));
            return cmd;
        }
    }
}
