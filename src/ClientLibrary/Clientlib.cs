/*
 * Runs PostgreSQL statements through Npgsql, opening a new connection from the "mes" connection
 * string for each call and closing it when the call ends. Values bind by position to @p0, @p1 and
 * so on, with null sent as DBNull.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Npgsql;
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    public static class Clientlib
    {
        static NpgsqlConnection OpenConnection()
        {
            NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["mes"].ConnectionString);
            connection.Open();
            return connection;
        }

        static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            // Parameter names are "p" plus the index, so values[0] binds to @p0; null is passed as
            // DBNull.Value so it binds as SQL NULL.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        public static ExchTable ExecuteQuery(string sql, params object[] values)
        {
            ExchTable table = new ExchTable();
            using (NpgsqlConnection connection = OpenConnection())
                new NpgsqlDataAdapter(Command(connection, sql, values)).Fill(table);
            return table;
        }

        public static object ExecuteScalar(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = OpenConnection())
                return Command(connection, sql, values).ExecuteScalar();
        }

        // Runs the statements of sql in one transaction.
        public static void ExecuteNonQuery(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                // Commit runs only after every statement succeeds; if one throws, the transaction
                // is disposed uncommitted and rolled back.
                Command(connection, sql, values).ExecuteNonQuery();
                transaction.Commit();
            }
        }

        public static APDateTime GetAPTime()
        {
            // The time comes from the database server, not the local clock.
            return new APDateTime((DateTime)ExecuteScalar("select localtimestamp"));
        }

        public static void ErrorShow(ExchParam param)
        {
            MessageBox.Show(param.ErrorMessage);
        }

        public static int NoSEQ(string column, string table, string keyColumn, string keyValue)
        {
            // Returns the highest value of column for the key plus one, or 1 when the key has no
            // rows: a maximum of 4 gives 5.
            return Convert.ToInt32(ExecuteScalar("select coalesce(max(" + column + "), 0) + 1 from " + table +
                " where " + keyColumn + " = @p0", keyValue));
        }
    }
}
