// Stand-in for the Jet OLE DB provider, which is a Windows component: Mono's System.Data.OleDb
// throws NotImplementedException. PDF_Convert.csproj compiles this file only where the OS is not
// Windows, so these types take the place of System.Data's for MsAccess. It has only the members
// MsAccess calls and hands the reading of the .mdb file to Debian's mdbtools (mdb-tables and
// mdb-export). The connection string's User Id and Password are not checked: mdbtools has no
// workgroup security.
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly string file;

        public OleDbConnection(string connectionString)
        {
            file = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        // mdbtools opens the file for each call, so there is nothing to hold open.
        public void Open() { }

        public void Close() { }

        /// <summary>
        /// A row per table that mdb-tables lists; restrictions[3], when set, picks the
        /// TABLE_TYPE, compared without case. mdb-tables lists only user tables, of type TABLE.
        /// </summary>
        public DataTable GetSchema(string collectionName, string[] restrictions)
        {
            DataTable schema = new DataTable(collectionName);
            schema.Columns.Add("TABLE_CATALOG");
            schema.Columns.Add("TABLE_SCHEMA");
            schema.Columns.Add("TABLE_NAME");
            schema.Columns.Add("TABLE_TYPE");
            string[] names = Run("mdb-tables", "-1", file).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (restrictions[3] == null || String.Equals(restrictions[3], "TABLE", StringComparison.OrdinalIgnoreCase))
                foreach (string name in names)
                    schema.Rows.Add(null, null, name, "TABLE");
            return schema;
        }

        /// <summary>
        /// Runs one of mdbtools' programs and returns what it wrote; when it fails, throws with
        /// the message it wrote on standard error, if any.
        /// </summary>
        internal static string Run(string program, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, String.Join(" ", args.Select(a => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new IOException((program + " failed. " + error.Result).Trim());
                return output;
            }
        }
    }

    public class OleDbCommand
    {
        readonly string commandText;
        readonly OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        /// <summary>
        /// Reads the table named in "Select * from [name]" ("]]" stands for "]") through
        /// mdb-export, whose CSV has a header row and quoted text. Every column holds text.
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            string table = Regex.Match(commandText, @"^Select \* from \[(.*)\]$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value.Replace("]]", "]");
            DataTable result = new DataTable(table);
            using (TextFieldParser parser = new TextFieldParser(new StringReader(OleDbConnection.Run("mdb-export", connection.file, table))))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;
                foreach (string name in parser.ReadFields())
                    result.Columns.Add(name);
                while (!parser.EndOfData)
                    result.Rows.Add(parser.ReadFields());
            }
            return new OleDbDataReader(result);
        }
    }

    /// <summary>
    /// The rows of one table, as DataTable.Load reads them: every member hands on to a
    /// DataTableReader over that table.
    /// </summary>
    public class OleDbDataReader : DbDataReader
    {
        readonly DataTableReader reader;

        internal OleDbDataReader(DataTable table)
        {
            reader = table.CreateDataReader();
        }

        public override void Close() => reader.Close();
        public override int Depth => reader.Depth;
        public override int FieldCount => reader.FieldCount;
        public override bool HasRows => reader.HasRows;
        public override bool IsClosed => reader.IsClosed;
        public override int RecordsAffected => reader.RecordsAffected;
        public override object this[int ordinal] => reader[ordinal];
        public override object this[string name] => reader[name];
        public override bool GetBoolean(int ordinal) => reader.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => reader.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => reader.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => reader.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => reader.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => reader.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => reader.GetDouble(ordinal);
        public override System.Collections.IEnumerator GetEnumerator() => reader.GetEnumerator();
        public override Type GetFieldType(int ordinal) => reader.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => reader.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => reader.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => reader.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => reader.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => reader.GetInt64(ordinal);
        public override string GetName(int ordinal) => reader.GetName(ordinal);
        public override int GetOrdinal(string name) => reader.GetOrdinal(name);
        public override DataTable GetSchemaTable() => reader.GetSchemaTable();
        public override string GetString(int ordinal) => reader.GetString(ordinal);
        public override object GetValue(int ordinal) => reader.GetValue(ordinal);
        public override int GetValues(object[] values) => reader.GetValues(values);
        public override bool IsDBNull(int ordinal) => reader.IsDBNull(ordinal);
        public override bool NextResult() => reader.NextResult();
        public override bool Read() => reader.Read();
    }
}
