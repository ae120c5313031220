/*
 * Loads every table of the database file named on the command line, picks one by name or takes the
 * first, and runs the Query Builder dialog on it. After Finish, the query and the chosen rows are
 * written to standard output. Argument and load errors go to standard error and exit with 1.
 * Cancelling still exits with 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PDF_Convert
{
    static class Program
    {
        /// <summary>
        /// Opens the Query Builder on one table of an Access file: FILE [TABLE [USER [PASSWORD]]].
        /// After Finish it prints the query, then the chosen rows with tab-separated values.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: PDF_Convert FILE [TABLE [USER [PASSWORD]]]");
                return 1;
            }

            DataTable table;
            try
            {
                ArrayList tableList;
                // The user defaults to "Admin" and the password to empty, the same values the
                // tests pass.
                DataSet ds = new MsAccess().GetDatabaseTables(args[0], args.Length > 2 ? args[2] : "Admin", args.Length > 3 ? args[3] : "", out tableList);
                // IndexOf finds the first exact, case-sensitive match or returns -1; that position
                // is then used on ds.Tables, so both must list the tables in the same order.
                int index = args.Length > 1 ? tableList.IndexOf(args[1]) : 0;
                // Throwing here sends an unknown table through the same catch, which prints only
                // the message.
                if (index < 0)
                    throw new ArgumentException("No table named " + args[1] + " in " + args[0]);
                table = ds.Tables[index];
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }

            QueryBuilder qb = new QueryBuilder();
            qb.SetData(table);
            // Only Yes counts as finished; closing or Cancel prints nothing.
            if (qb.ShowDialog() == DialogResult.Yes)
            {
                DataTable rows = qb.GetData();
                Console.WriteLine(qb.GetFinalQuery());
                Console.WriteLine(String.Join("\t", rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in rows.Rows)
                    Console.WriteLine(String.Join("\t", row.ItemArray));
            }
            return 0;
        }
    }
}
