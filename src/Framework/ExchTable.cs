/*
 * DataTable with a row count and a column-to-strings helper. Overriding CreateInstance makes Clone
 * and Copy return an ExchTable.
 */
using System.Data;
using System.Linq;

namespace Obdalin.Framework
{
    public class ExchTable : DataTable
    {
        public int Count
        {
            get { return Rows.Count; }
        }

        public string[] ValueList(string column)
        {
            // Gives one string per row in row order, and a DBNull cell becomes an empty string.
            return Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        protected override DataTable CreateInstance()
        {
            return new ExchTable();
        }
    }
}
