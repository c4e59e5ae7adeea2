using System;
using System.Data;
using System.Linq;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bralerio.AppServices.Tests
{
    /// <summary>
    /// Base of the tests: each test starts on empty tables of the database db/setup.sh makes, and
    /// inserts the rows it needs.
    /// </summary>
    public abstract class DbTest
    {
        protected const string DBName = "vmgold";

        protected DbTest()
        {
            Scalar("DO $$ BEGIN EXECUTE (SELECT 'TRUNCATE ' || string_agg(tablename, ', ') || ' RESTART IDENTITY CASCADE' FROM pg_tables WHERE schemaname = 'public'); END $$");
        }

        /// <summary>
        /// Runs the SQL with the name, value pairs as parameters; returns the first value it gives.
        /// </summary>
        protected static object Scalar(string sql, params object[] parameters)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(
                Environment.GetEnvironmentVariable("VMGOLD_DB") ?? "Host=localhost;Database=vmgold;Username=vmgold;Password=vmgold"))
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Inserts a row of column, value pairs and returns its first column (its ID).
        /// </summary>
        protected static int Insert(string table, params object[] columnValues)
        {
            string[] columns = Enumerable.Range(0, columnValues.Length / 2).Select(i => (string)columnValues[2 * i]).ToArray();
            return Convert.ToInt32(Scalar(
                "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (@" + string.Join(", @", columns) + ") RETURNING *",
                columnValues.Select((value, i) => i % 2 == 0 ? "@" + value : value).ToArray()));
        }

        protected static int Count(string table, string where, params object[] parameters)
        {
            return Convert.ToInt32(Scalar("SELECT count(*) FROM " + table + " WHERE " + where, parameters));
        }

        /// <summary>
        /// A row of a new table whose columns are the names given, typed by their values.
        /// </summary>
        protected static DataRow Row(params object[] columnValues)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < columnValues.Length; i += 2)
            {
                table.Columns.Add((string)columnValues[i], columnValues[i + 1].GetType());
            }
            DataRow row = table.NewRow();
            for (int i = 0; i < columnValues.Length; i += 2)
            {
                row[(string)columnValues[i]] = columnValues[i + 1];
            }
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// A set holding the row's table.
        /// </summary>
        protected static DataSet Set(DataRow row)
        {
            DataSet set = new DataSet();
            set.Tables.Add(row.Table);
            return set;
        }

        protected static DataRow Single(DataTable table)
        {
            return (DataRow)Assert.Single(table.Rows);
        }

        protected static int Advisor(string name)
        {
            return Insert("ifamast", "ifaname", name, "subdomain", name.ToLower());
        }
    }
}
