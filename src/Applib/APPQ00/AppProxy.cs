/*
 * Serves the data operations for the header table mespq00h and its four detail tables mespq00d1 to
 * mespq00d4, wrapping every public method in Run so that a failure comes back as an ExchParam
 * carrying ErrorMessage instead of an exception. Reads go through Load, which stores the query
 * result in the returned ExchParam under the table name. Writes go through SaveRow, which builds
 * an insert or an update keyed by guid from the columns the target table and the passed row share.
 * Detail reads and the header delete select detail rows by the header's ck_no, which SaveDataH
 * generates for new headers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.Applib.APPQ00
{
    public class AppProxy
    {
        /// <summary>
        /// Header columns plus r_ display columns from left joins, so a header row is still
        /// returned, with null r_ values, when a lookup has no match; the trailing space lets
        /// callers append "where ...".
        /// </summary>
        const string SelectH =
            "select h.*, e.el_name r_el_no, p.sc_prna r_sc_prno, e.modul_no r_modul_no, d.dp_na r_dp_no, " +
            "qa.enum_text r_qc_adj, cm.enum_text r_ck_meth " +
            "from mespq00h h " +
            "left join mesel00h e on e.el_no = h.el_no " +
            "left join messc01h s on s.sc_odno = h.sc_odno " +
            "left join mespb04h p on p.sc_prno = s.sc_prno " +
            "left join mespb03h d on d.dp_no = h.dp_no " +
            "left join sysenum qa on qa.enum_key = 'enmqc_adj' and qa.enum_value = h.qc_adj " +
            "left join sysenum cm on cm.enum_key = 'enmck_meth' and cm.enum_value = h.ck_meth ";

        public ExchParam GetDataH(ExchParam param)
        {
            return Run(result =>
            {
                // A missing ValueList becomes an empty array, so the default "any(@p0)" match
                // returns no rows rather than failing.
                string[] keys = (string[])param["ValueList"] ?? new string[0];
                object value = keys;
                string where = "h.ck_no = any(@p0)";
                // Methods not listed here, such as CurrentKey, keep matching every key in
                // ValueList; First and Last ignore the keys and go to the lowest or highest ck_no.
                switch ((TagDBMoveMethod)param["LoadMethod"])
                {
                    case TagDBMoveMethod.First:
                        where = "h.ck_no = (select min(ck_no) from mespq00h)";
                        break;
                    case TagDBMoveMethod.Last:
                        where = "h.ck_no = (select max(ck_no) from mespq00h)";
                        break;
                    // Prior takes the largest ck_no below the first key; coalesce falls back to
                    // that key, so with ck_no values A < B < C, Prior from A reloads A. With no
                    // key the value is "", nothing matches and an empty table is returned.
                    case TagDBMoveMethod.Prior:
                        where = "h.ck_no = coalesce((select max(ck_no) from mespq00h where ck_no < @p0), @p0)";
                        value = keys.FirstOrDefault() ?? "";
                        break;
                    case TagDBMoveMethod.Next:
                        where = "h.ck_no = coalesce((select min(ck_no) from mespq00h where ck_no > @p0), @p0)";
                        value = keys.FirstOrDefault() ?? "";
                        break;
                }
                // The result is stored under "mespq00h", ordered by ck_no.
                Load(result, "mespq00h", SelectH + "where " + where + " order by h.ck_no", value);
            });
        }

        public ExchParam GetGuid(ExchParam param)
        {
            return Run(result => Load(result, "mespq00h", SelectH + "where h.guid = @p0", param["guid"]));
        }

        public ExchParam SaveDataH(ExchParam param)
        {
            return Run(result =>
            {
                DataRow row = FirstRow(param, "MESPQ00H");
                // A new header gets ck_no "PQ", today's date as YYYYMMDD, then a three-digit
                // number one above today's highest; substr from position 11 reads the digits after
                // the 10-character prefix, so if today's highest ends in 007 the new one ends in
                // 008, and with none today it ends in 001.
                if (row.RowState == DataRowState.Added)
                    row["ck_no"] = Clientlib.ExecuteScalar(
                        "select 'PQ' || to_char(current_date, 'YYYYMMDD') || " +
                        "lpad((coalesce(max(substr(ck_no, 11)::integer), 0) + 1)::text, 3, '0') from mespq00h " +
                        "where ck_no ~ ('^PQ' || to_char(current_date, 'YYYYMMDD') || '[0-9]{3}$')");
                // rc_qty is overwritten with sc_qty on every save, for new and edited headers
                // alike.
                row["rc_qty"] = row["sc_qty"];
                SaveRow("mespq00h", row);
                // Reloads the saved header through SelectH so the caller gets the generated ck_no
                // and the r_ display columns.
                Load(result, "mespq00h", SelectH + "where h.ck_no = @p0", row["ck_no"]);
            });
        }

        public ExchParam DeleteH(ExchParam param)
        {
            return Run(result =>
            {
                DataRow row = FirstRow(param, "MESPQ00H");
                // The four detail deletes by ck_no (@p1) and the header delete by guid (@p0) are
                // sent as one statement string, so Clientlib runs them in a single transaction.
                Clientlib.ExecuteNonQuery(
                    "delete from mespq00d1 where ck_no = @p1; delete from mespq00d2 where ck_no = @p1; " +
                    "delete from mespq00d3 where ck_no = @p1; delete from mespq00d4 where ck_no = @p1; " +
                    "delete from mespq00h where guid = @p0", row["guid"], row["ck_no"]);
            });
        }

        /// <summary>
        /// Each detail read loads the rows of the header key in param["MainKey"], in the order
        /// given here.
        /// </summary>
        public ExchParam GetDataD1(ExchParam param)
        {
            return GetDetail(param, "mespq00d1", "seq_no");
        }

        public ExchParam GetDataD2(ExchParam param)
        {
            return GetDetail(param, "mespq00d2", "ck_date, qc_man");
        }

        public ExchParam GetDataD3(ExchParam param)
        {
            return GetDetail(param, "mespq00d3", "ck_seq");
        }

        public ExchParam GetDataD4(ExchParam param)
        {
            return GetDetail(param, "mespq00d4", "qc_idno, qc_itno, qc_item");
        }

        public ExchParam SaveDataD1(ExchParam param)
        {
            return Run(result => SaveRow("mespq00d1", FirstRow(param, "MESPQ00D1")));
        }

        public ExchParam SaveDataD2(ExchParam param)
        {
            return Run(result => SaveRow("mespq00d2", FirstRow(param, "MESPQ00D2")));
        }

        public ExchParam SaveDataD3(ExchParam param)
        {
            return Run(result =>
            {
                // The row is read under the key "PQ00D3", not the table name used by the other
                // detail saves, so the caller must send it under that key.
                DataRow row = FirstRow(param, "PQ00D3");
                // qc_qty is replaced by SC_QTY only when CK_METH equals the string "1"; a boxed
                // number 1 does not match.
                if ("1".Equals(param["CK_METH"]))
                    row["qc_qty"] = param["SC_QTY"];
                SaveRow("mespq00d3", row);
            });
        }

        public ExchParam SaveDataD4(ExchParam param)
        {
            return Run(result => SaveRow("mespq00d4", FirstRow(param, "mespq00d4")));
        }

        public ExchParam DeleteD1(ExchParam param)
        {
            return Run(result => Delete("mespq00d1", FirstRow(param, "MESPQ00D1")["guid"]));
        }

        public ExchParam DeleteD2(ExchParam param)
        {
            // Unlike the other detail deletes, the guid comes straight from param["guid"] rather
            // than from a passed row.
            return Run(result => Delete("mespq00d2", param["guid"]));
        }

        public ExchParam DeleteD3(ExchParam param)
        {
            return Run(result => Delete("mespq00d3", FirstRow(param, "PQ00D3")["guid"]));
        }

        public ExchParam DeleteD4(ExchParam param)
        {
            return Run(result => Delete("mespq00d4", FirstRow(param, "PQ00D4")["guid"]));
        }

        public ExchParam UpdateQC_ADJ(ExchParam param)
        {
            // Sets the header qc_qty to the largest aql_qty among its mespq00d4 rows; with no rows
            // max is null and coalesce keeps the current qc_qty.
            return Run(result => Clientlib.ExecuteNonQuery(
                "update mespq00h set qc_qty = coalesce((select max(aql_qty) from mespq00d4 where ck_no = @p0), qc_qty) " +
                "where ck_no = @p0", param["CK_NO"]));
        }

        /// <summary>
        /// On an exception a fresh ExchParam holding only ErrorMessage is returned, so tables
        /// already added to result are dropped.
        /// </summary>
        static ExchParam Run(Action<ExchParam> action)
        {
            ExchParam result = new ExchParam();
            try
            {
                action(result);
                return result;
            }
            catch (Exception ex)
            {
                return new ExchParam { ErrorMessage = ex.Message };
            }
        }

        static void Load(ExchParam result, string table, string sql, object value)
        {
            ExchTable data = Clientlib.ExecuteQuery(sql, value);
            data.TableName = table;
            result[table] = data;
        }

        static ExchParam GetDetail(ExchParam param, string table, string orderBy)
        {
            return Run(result => Load(result, table,
                "select * from " + table + " where ck_no = @p0 order by " + orderBy, param["MainKey"]));
        }

        /// <summary>
        /// Only row 0 is used; a missing key or an empty table throws, which Run turns into
        /// ErrorMessage.
        /// </summary>
        static DataRow FirstRow(ExchParam param, string key)
        {
            return ((DataTable)param[key]).Rows[0];
        }

        static void Delete(string table, object guid)
        {
            Clientlib.ExecuteNonQuery("delete from " + table + " where guid = @p0", guid);
        }

        static void SaveRow(string table, DataRow row)
        {
            // The "limit 0" query returns only the table's column list; keeping just the names the
            // row also has means display columns such as the r_ ones are never written.
            List<string> columns = Clientlib.ExecuteQuery("select * from " + table + " limit 0").Columns
                .Cast<DataColumn>().Select(c => c.ColumnName).Where(c => row.Table.Columns.Contains(c)).ToList();
            List<object> values = columns.Select(c => row[c]).ToList();
            string sql;
            // An Added row is inserted with every shared column, guid included, parameters
            // numbered by column position.
            if (row.RowState == DataRowState.Added)
                sql = "insert into " + table + " (" + string.Join(", ", columns) + ") values (" +
                    string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            else
            {
                // For an update the guid is appended as the last parameter, e.g. columns a, b give
                // "update t set a = @p0, b = @p1 where guid = @p2".
                values.Add(row["guid"]);
                sql = "update " + table + " set " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i)) +
                    " where guid = @p" + columns.Count;
            }
            Clientlib.ExecuteNonQuery(sql, values.ToArray());
        }
    }
}
