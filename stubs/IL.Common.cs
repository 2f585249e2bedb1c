// Stand-in for IL.Common, the adapter's shared helper library, which no registry serves: the members
// that DataFactory calls, doing their work on the Database they are handed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace IL.Common
{
    public static class SqlDataAccess
    {
        public static DbCommand GetSqlStringCommand(Database ctx, string sql)
        {
            return ctx.GetSqlStringCommand(sql);
        }

        public static DbCommand DBGetSqlStringCommand(Database ctx, string sql)
        {
            return GetSqlStringCommand(ctx, sql);
        }

        public static void AddInParameter(Database ctx, DbCommand cmd, string name, DbType dbType, object value)
        {
            ctx.AddInParameter(cmd, name, dbType, value);
        }

        public static object ExecuteScalar(Database ctx, CommandType commandType, string sql)
        {
            DbCommand cmd = GetSqlStringCommand(ctx, sql);
            cmd.CommandType = commandType;
            return ExecuteScalar(ctx, cmd);
        }

        public static object ExecuteScalar(Database ctx, DbCommand cmd)
        {
            return ctx.ExecuteScalar(cmd);
        }

        public static object DBExecuteScalar(Database ctx, DbCommand cmd)
        {
            return ExecuteScalar(ctx, cmd);
        }

        public static int ExecuteNonQuery(Database ctx, DbCommand cmd)
        {
            return ctx.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// One T a row: each column sets the property of the same name, case aside, converted to its
        /// type; DBNull sets null or the type's default. Where two columns fit one property, the later
        /// one is kept. Columns without a property are skipped.
        /// </summary>
        public static IEnumerable<T> ExecuteSqlStringAccessor<T>(Database ctx, string sql) where T : new()
        {
            List<T> list = new List<T>();
            using (IDataReader reader = ctx.ExecuteReader(GetSqlStringCommand(ctx, sql)))
            {
                PropertyInfo[] properties = new PropertyInfo[reader.FieldCount];
                for (int i = 0; i < properties.Length; i++)
                {
                    properties[i] = typeof(T).GetProperty(reader.GetName(i),
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                }
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < properties.Length; i++)
                    {
                        if (properties[i] == null || !properties[i].CanWrite)
                            continue;
                        object value = reader.GetValue(i);
                        Type type = Nullable.GetUnderlyingType(properties[i].PropertyType) ?? properties[i].PropertyType;
                        properties[i].SetValue(item, value is DBNull ? null : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                    }
                    list.Add(item);
                }
            }
            return list;
        }
    }

    public static class StrHelepr
    {
        /// <summary>
        /// The trimmed text of a value; null and DBNull give "".
        /// </summary>
        public static string Obj2StrTrim(object value)
        {
            return value == null || value is DBNull ? string.Empty : value.ToString().Trim();
        }
    }

    public enum LogCatagories
    {
        DataCommunicate
    }

    public static class LogHelper
    {
        /// <summary>
        /// Writes the message, under its category, to the standard error stream.
        /// </summary>
        public static void LogError(string message, LogCatagories category)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} ERROR [{1}] {2}", DateTime.Now, category, message);
        }
    }
}
