/*
 * Checks MsAccess against a fixed sample database copied next to the test binaries: reading one
 * table by name, reading all tables at once, and the error for a file that is not a database. The
 * counts and cell values asserted here hold only for that exact file.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace PDF_Convert.Tests
{
    /// <summary>
    /// Reads fruit.mdb, which the README's test command fetches into tests/data.
    /// </summary>
    public class MsAccessTests
    {
        /// <summary>
        /// Built from the base directory so the path resolves wherever the runner loads the
        /// assembly; ProgramTests reuses it.
        /// </summary>
        internal static readonly string Fruit = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "fruit.mdb");

        [Fact]
        public void ReadsTheTablesOfAnAccessFile()
        {
            MsAccess access = new MsAccess();

            DataTable salad = access.GetTable(Fruit, "Admin", "", "Fruit Salad");
            Assert.Equal("Fruit", salad.Columns.Cast<DataColumn>().Single().ColumnName);
            Assert.Equal(18, salad.Rows.Count);
            // Row index 5 here, and rows 0 and 12 below, pin the order in which rows are read
            // back.
            Assert.Equal("Grapefruit, Red", salad.Rows[5][0]);

            // Table names that contain a space or a slash are passed exactly as they appear in the
            // file.
            DataTable muffin = access.GetTable(Fruit, "Admin", "", "Muffin/Bread");
            Assert.Equal("fruit", muffin.Columns.Cast<DataColumn>().Single().ColumnName);
            Assert.Equal(new object[] { "Banana", "Tomato" }, new[] { muffin.Rows[0][0], muffin.Rows[12][0] });

            ArrayList tableList;
            DataSet all = access.GetDatabaseTables(Fruit, "Admin", "", out tableList);
            // Program looks up table positions in this list, so the next line checks that
            // ds.Tables follows the same order by comparing row counts.
            Assert.Equal(new[] { "Fruit", "Fruit Salad", "Veggie Salad", "Muffin/Bread", "Dried" }, tableList.Cast<string>());
            Assert.Equal(new[] { 37, 18, 4, 13, 12 }, all.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
            Assert.Equal(11, all.Tables[0].Columns.Count);
        }

        [Fact]
        public void AFileThatIsNotAnAccessDatabaseThrows()
        {
            string file = Path.GetTempFileName();
            // GetTempFileName creates an empty file, and plain text makes it unreadable as a
            // database.
            File.WriteAllText(file, "not a database");
            try
            {
                ArrayList tableList;
                // ThrowsAny accepts any exception type, so only the message fragment is fixed.
                Exception ex = Assert.ThrowsAny<Exception>(() => new MsAccess().GetDatabaseTables(file, "Admin", "", out tableList));
                Assert.Contains("Couldn't open database", ex.Message);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
