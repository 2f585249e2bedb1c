// Replacement for the HealthCare database on SQL Server, which can't run here: Enterprise Library's
// SqlDatabase, running the given T-SQL on PostgreSQL through Npgsql. setup.sql beside this file gives
// PostgreSQL the dbo schema, GETDATE() and the datetime type; this class bridges the rest.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString, NpgsqlFactory.Instance)
        {
        }

        /// <summary>
        /// [Name] becomes Name, and NEXT VALUE FOR x becomes nextval('x').
        /// </summary>
        public override DbCommand GetSqlStringCommand(string query)
        {
            query = Regex.Replace(query, @"\[(\w+)\]", "$1");
            query = Regex.Replace(query, @"NEXT\s+VALUE\s+FOR\s+([\w.]+)", "nextval('$1')", RegexOptions.IgnoreCase);
            return base.GetSqlStringCommand(query);
        }

        /// <summary>
        /// DateTime goes as a timestamp without time zone, as SQL Server's datetime. A value bound with
        /// a string DbType goes as its text, of unknown type, so that it takes the column's type as SQL
        /// Server converts it; null goes as DBNull.
        /// </summary>
        public override void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            base.AddInParameter(command, name, dbType, value);
            NpgsqlParameter parameter = (NpgsqlParameter)command.Parameters[command.Parameters.Count - 1];
            if (dbType == DbType.DateTime)
            {
                parameter.NpgsqlDbType = NpgsqlDbType.Timestamp;
            }
            else if (dbType == DbType.String || dbType == DbType.AnsiString
                || dbType == DbType.StringFixedLength || dbType == DbType.AnsiStringFixedLength)
            {
                parameter.NpgsqlDbType = NpgsqlDbType.Unknown;
                parameter.Value = value == null ? DBNull.Value : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
