/*
 * Loads tables from an Access database file through the Jet OLE DB provider into ADO.NET objects.
 * GetTableNames reads table names from the connection schema, GetTable loads one table with a
 * bracket-quoted SELECT, and GetDatabaseTables loads every listed table into one DataSet. Every
 * call rebuilds the connection string from file, user id and password and overwrites the shared
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace PDF_Convert
{
    class MsAccess
    {
        public DataSet GetDatabaseTables(string file, string uid, string pwd, out ArrayList tableList)
        {
            ds = new DataSet();
            // The names are read on a separate connection that GetTableNames opens and closes
            // before this method opens its own.
            tableList = GetTableNames(file, uid, pwd);
            this.connString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + file + "; User Id=" + uid + "; Password=" + pwd;
            connection = new OleDbConnection(connString);
            connection.Open();
            try
            {
                foreach (object ob in tableList)
                {
                    query = "Select * from " + QuoteName(ob.ToString());
                    command = new OleDbCommand(query, connection);
                    dr = command.ExecuteReader();
                    dt = new DataTable();
                    dt.Load(dr);

                    // The added table gets a default name from the DataSet rather than its source
                    // name, so callers match tables by index in tableList.
                    ds.Tables.Add(dt);
                    dr.Close();
                }
            }
            finally
            {
                connection.Close();
            }

            return ds;
        }

        public DataTable GetTable(string file, string uid, string pwd, string tableName)
        {
            this.connString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + file + "; User Id=" + uid + "; Password=" + pwd;
            connection = new OleDbConnection(connString);
            connection.Open();

            try
            {
                query = "Select * from " + QuoteName(tableName);
                command = new OleDbCommand(query, connection);
                dr = command.ExecuteReader();
                dt = new System.Data.DataTable();
                dt.Load(dr);

                dr.Close();
            }
            finally
            {
                connection.Close();
            }

            return dt;
        }

        public ArrayList GetTableNames(string file, string uid, string pwd)
        {
            ArrayList returnedArray = new ArrayList();
            this.connString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + file + "; User Id=" + uid + "; Password=" + pwd;
            connection = new OleDbConnection(connString);
            // Slot 3 of the Tables restrictions is the table type; the null slots match any
            // catalog, schema or name.
            string[] restrictions = new string[4];
            restrictions[3] = "Table";

            connection.Open();
            // Column 2 of each schema row holds the table name.
            System.Data.DataTable tableSchema = connection.GetSchema("Tables", restrictions);
            for (int i = 0; i < tableSchema.Rows.Count; i++)
                returnedArray.Add(tableSchema.Rows[i][2].ToString());

            connection.Close();

            return returnedArray;
        }

        private static string QuoteName(string name)
        {
            // Doubles closing brackets inside the name, so a]b becomes [a]]b], and a null name
            // gives [].
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Every call reuses these fields, so they hold the last call's objects; GetTable returns
        /// dt.
        /// </summary>
        DataSet ds = new DataSet();
        DataTable dt = new DataTable();
        OleDbConnection connection = null;
        OleDbCommand command = null;
        OleDbDataReader dr = null;

        String connString = "";

        String query = "";
    }
}
