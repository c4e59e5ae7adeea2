using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Data access for the business classes, and the only place that opens connections. The
    /// connection string comes from VMGOLD_DB, else the role that db/setup.sh makes; a database
    /// name given to the constructor replaces the one in it. Parameters are given as name, value
    /// pairs: "@ifaid", 5, "@flag", "A".
    /// </summary>
    public class DBHelper
    {
        string connectionString;

        public DBHelper() : this(null)
        {
        }

        public DBHelper(string dbName)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(
                Environment.GetEnvironmentVariable("VMGOLD_DB") ?? "Host=localhost;Database=vmgold;Username=vmgold;Password=vmgold");
            if (!string.IsNullOrEmpty(dbName))
            {
                builder.Database = dbName;
            }
            connectionString = builder.ConnectionString;
        }

        /// <summary>
        /// Runs the SQL; each result it gives becomes a table of the set (Table, Table1, ...).
        /// </summary>
        public DataSet GetDataSet(string sql, params object[] parameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(CreateCommand(connection, sql, parameters)))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        public DataTable GetDataTable(string sql, params object[] parameters)
        {
            return GetDataSet(sql, parameters).Tables[0];
        }

        public int ExecuteNonQuery(string sql, params object[] parameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                return CreateCommand(connection, sql, parameters).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there is no row.
        /// </summary>
        public object ExecuteScalar(string sql, params object[] parameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                object value = CreateCommand(connection, sql, parameters).ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>
        /// Writes the row's columns that the table has into the columns of the same name, with the
        /// extra name, value pairs set over them: a new row, or, when the row carries keyColumn,
        /// the row with that key. A key that the table numbers itself only updates a stored row;
        /// any other key inserts the row when none has it. Returns the key of the row written,
        /// null when none was.
        /// </summary>
        public object SaveRow(string table, DataRow row, string keyColumn, params object[] extra)
        {
            return SaveRow(table, GetColumns(table), row, keyColumn, extra);
        }

        /// <summary>
        /// Writes each row of the table as SaveRow does; returns the keys of the rows written.
        /// </summary>
        public List<int> SaveRows(string table, DataTable rows, string keyColumn, params object[] extra)
        {
            DataTable columns = GetColumns(table);
            return rows.Rows.Cast<DataRow>().Select(row => Convert.ToInt32(SaveRow(table, columns, row, keyColumn, extra))).ToList();
        }

        /// <summary>
        /// The table's columns: their names, types and whether the table numbers them itself.
        /// </summary>
        DataTable GetColumns(string table)
        {
            return GetDataTable(
                "SELECT column_name, udt_name, column_default LIKE 'nextval(%' AS numbered FROM information_schema.columns WHERE table_schema = 'public' AND table_name = @table",
                "@table", table);
        }

        object SaveRow(string table, DataTable columns, DataRow row, string keyColumn, object[] extra)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (DataRow column in columns.Rows)
            {
                string name = (string)column["column_name"];
                if (row.Table.Columns.Contains(name))
                {
                    values[name] = row[name];
                }
            }
            for (int i = 0; i < extra.Length; i += 2)
            {
                values[(string)extra[i]] = extra[i + 1];
            }
            if (values.TryGetValue(keyColumn, out object key) && (key == null || key == DBNull.Value))
            {
                values.Remove(keyColumn);
            }

            List<string> names = new List<string>();
            List<string> casts = new List<string>();
            List<string> updates = new List<string>();
            List<object> parameters = new List<object>();
            string where = null;
            foreach (DataRow column in columns.Rows)
            {
                string name = (string)column["column_name"];
                if (values.ContainsKey(name))
                {
                    names.Add(name);
                    casts.Add("CAST(@p" + names.Count + " AS " + column["udt_name"] + ")");
                    updates.Add(name + " = " + casts[casts.Count - 1]);
                    parameters.Add("@p" + names.Count);
                    parameters.Add(values[name]);
                    if (name == keyColumn && true.Equals(column["numbered"]))
                    {
                        where = " WHERE " + updates[updates.Count - 1];
                    }
                }
            }
            string sql;
            if (where != null)
            {
                sql = "UPDATE " + table + " SET " + string.Join(", ", updates) + where;
            }
            else
            {
                sql = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", casts) + ")";
                if (values.ContainsKey(keyColumn))
                {
                    sql += " ON CONFLICT (" + keyColumn + ") DO UPDATE SET " + string.Join(", ", updates);
                }
            }
            return ExecuteScalar(sql + " RETURNING " + keyColumn, parameters.ToArray());
        }

        NpgsqlCommand CreateCommand(NpgsqlConnection connection, string sql, object[] parameters)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < parameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }
    }
}
