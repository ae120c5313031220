/*
 * Drives QueryBuilder through its private designer controls, fetched by field name with
 * reflection, on small tables built in memory. Each test opens a fresh form, clicks buttons with
 * PerformClick and sets list and combo selections directly. It then checks the list contents, the
 * query text or the rows GetData returns. xUnit builds a new instance for each test and calls
 * Dispose afterwards, which disposes that test's form.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display; a test that reached a MessageBox would wait for ever.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDF_Convert.Tests
{
    /// <summary>
    /// Drives the dialog as the start joins it: SetData, the form shown, then its own buttons
    /// and lists.
    /// </summary>
    public class QueryBuilderTests : IDisposable
    {
        /// <summary>
        /// Set by Open; Dispose assumes every test has called Open.
        /// </summary>
        QueryBuilder qb;

        /// <summary>
        /// Qty is an int column so numeric operators are offered for it. Apple and Cherry share Qty
        /// 5 and Colour Red, which puts duplicate values in the lists.
        /// </summary>
        static DataTable Fruit()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Qty", typeof(int));
            table.Columns.Add("Colour");
            table.Rows.Add("Apple", 5, "Red");
            table.Rows.Add("Banana", 12, "Yellow");
            table.Rows.Add("Cherry", 5, "Red");
            table.Rows.Add("Date", 30, "Brown");
            return table;
        }

        void Open(DataTable table)
        {
            qb = new QueryBuilder();
            qb.SetData(table);
            // Show keeps the form non-modal so the test goes on running, and it makes the form
            // visible, which PerformClick needs.
            qb.Show();
        }

        public void Dispose()
        {
            qb.Dispose();
        }

        static T Get<T>(Form form, string name)
        {
            // GetField returns null for a misspelled name, and GetValue then throws, which fails
            // the test at that line.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        T Get<T>(string name)
        {
            return Get<T>(qb, name);
        }

        /// <summary>
        /// PerformClick does nothing on a hidden or disabled control, so a click that cannot happen
        /// passes without error. Any control that is not a radio button must be a Button, or the
        /// cast throws.
        /// </summary>
        void Click(string name)
        {
            Control control = Get<Control>(name);
            if (control is RadioButton)
                ((RadioButton)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        static string[] Texts(IList items)
        {
            return items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        string[] Items(string name)
        {
            Control control = Get<Control>(name);
            // ComboBox and ListBox item collections are unrelated types that both implement IList,
            // so one is picked by the control's type.
            return Texts(control is ComboBox ? ((ComboBox)control).Items : (IList)((ListBox)control).Items);
        }

        // Selects the columns one by one, goes to the criteria page and chooses "Only Rows
        // meeting Criteria".
        void ToCriteria(params string[] columns)
        {
            foreach (string column in columns)
            {
                Get<ListBox>("lbxAllColumns").SelectedItem = column;
                Click("btnAdd");
            }
            Click("btnNext");
            // The radio button is clicked after Next because it only becomes visible on the
            // criteria page.
            Click("rdoCriteria");
        }

        void AddCriterion(string logical, string column, string op, string value)
        {
            if (logical != null)
                Get<ComboBox>("cbxLogicalCondition").SelectedItem = logical;
            // The column is set before the operator because choosing a column refills cbxOperator,
            // as the Criteria test shows.
            Get<ComboBox>("cbxColumn").SelectedItem = column;
            Get<ComboBox>("cbxOperator").SelectedItem = op;
            Get<TextBox>("txtValue").Text = value;
            Click("btnAddCriteria");
        }

        [Fact]
        public void ChoosingColumns()
        {
            Open(Fruit());

            // The test has made no selection, yet Add moves Name, the first column.
            Click("btnAdd");
            Assert.Equal(new[] { "Name" }, Items("lbxSelectedColumns"));
            Assert.Equal(new[] { "Qty", "Colour" }, Items("lbxAllColumns"));

            Click("btnAddAll");
            Assert.Equal(new[] { "Name", "Qty", "Colour" }, Items("lbxSelectedColumns"));
            Assert.Empty(Items("lbxAllColumns"));
            Assert.False(Get<Button>("btnAdd").Enabled);

            Get<ListBox>("lbxSelectedColumns").SelectedItem = "Qty";
            Click("btnRemove");
            Assert.Equal(new[] { "Name", "Colour" }, Items("lbxSelectedColumns"));
            Assert.Equal(new[] { "Qty" }, Items("lbxAllColumns"));

            Click("btnRemoveAll");
            // Remove All appends the columns to the end of the available list, so Qty stays first
            // and is followed by Name and Colour in their selected order.
            Assert.Equal(new[] { "Qty", "Name", "Colour" }, Items("lbxAllColumns"));
            Assert.Empty(Items("lbxSelectedColumns"));
            Assert.False(Get<Button>("btnRemove").Enabled);
        }

        [Fact]
        public void Criteria()
        {
            Open(Fruit());
            ToCriteria("Name");
            Button add = Get<Button>("btnAddCriteria");
            Assert.False(add.Enabled);

            Get<ComboBox>("cbxColumn").SelectedItem = "Qty";
            // The int column Qty gets comparison operators as well as the text ones, while the
            // string column Name gets only the text operators.
            Assert.Equal(new[] { "=", "<>", "<", "<=", ">", ">=", "Starts With", "Ends With", "Contains" }, Items("cbxOperator"));
            Get<ComboBox>("cbxColumn").SelectedItem = "Name";
            Assert.Equal(new[] { "Starts With", "Ends With", "Contains" }, Items("cbxOperator"));

            Get<ComboBox>("cbxColumn").SelectedItem = "Qty";
            Get<ComboBox>("cbxOperator").SelectedItem = "<";
            // "ten" does not parse for an int column, and an empty value also keeps Add disabled.
            Get<TextBox>("txtValue").Text = "ten";
            Assert.False(add.Enabled);
            Get<TextBox>("txtValue").Text = "10";
            Assert.True(add.Enabled);
            Get<TextBox>("txtValue").Text = "";
            Assert.False(add.Enabled);

            AddCriterion(null, "Qty", "<", "10");
            AddCriterion("OR", "Name", "Starts With", "B");
            // The first criterion has no logical word, and each later one starts with the word
            // chosen for it.
            Assert.Equal(new[] { "Qty < 10", "OR Name Starts With B" }, Items("lbxCriteria"));

            Click("btnRemoveCriteria");
            // With nothing selected, Remove takes the first criterion, and the new first line
            // drops its OR; Trim allows for spaces left around it.
            Assert.Equal("Name Starts With B", Items("lbxCriteria").Single().Trim());
        }

        [Fact]
        public void PickingAValue()
        {
            Open(Fruit());
            ToCriteria("Name");
            Get<ComboBox>("cbxColumn").SelectedItem = "Colour";

            // SelectValue is modal; a timer of this thread answers it from inside its loop.
            string[] offered = null;
            // A Windows Forms timer ticks through the message loop that ShowDialog keeps running,
            // so it can find the open dialog and close it; it polls every 50 ms until the form
            // appears.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                SelectValue sv = Application.OpenForms.OfType<SelectValue>().FirstOrDefault();
                if (sv == null)
                    return;
                timer.Stop();
                ListBox values = Get<ListBox>(sv, "lbxValues");
                offered = Texts(values.Items);
                // The values are offered one per row in row order, duplicates included, so index 3
                // is Brown.
                values.SelectedIndex = 3;
                Get<Button>(sv, "btnOK").PerformClick();
            };
            timer.Start();
            Click("btnSelectValue");
            timer.Dispose();

            Assert.Equal(new[] { "Red", "Yellow", "Red", "Brown" }, offered);
            Assert.Equal("Brown", Get<TextBox>("txtValue").Text);
        }

        [Fact]
        public void QueryPage()
        {
            Open(Fruit());
            ToCriteria("Name", "Qty");
            AddCriterion(null, "Qty", ">=", "10");
            AddCriterion("AND", "Name", "Contains", "a");
            Click("btnNext");

            Assert.True(Get<Panel>("pnlShowQuery").Visible);
            // The query text is "SHOW " plus the columns, then a newline and "WHERE " plus the
            // criteria, each part ending with a space.
            Assert.Equal("SHOW Name, Qty \nWHERE Qty >= 10 AND Name Contains a ", qb.GetFinalQuery());
        }

        [Fact]
        public void Finish()
        {
            Open(Fruit());
            ToCriteria("Name", "Colour");
            // Folded left to right: (Qty = 5 OR Name Starts With D) AND Colour Contains ow.
            AddCriterion(null, "Qty", "=", "5");
            AddCriterion("OR", "Name", "Starts With", "D");
            AddCriterion("AND", "Colour", "Contains", "ow");
            Click("btnNext");
            // A second Next on the query page finishes. Qty = 5 gives Apple and Cherry, and OR
            // Name Starts With D adds Date. AND Colour Contains ow then keeps only Date, because
            // Brown contains "ow" and Red does not.
            Click("btnNext");

            Assert.Equal(DialogResult.Yes, qb.DialogResult);
            DataTable data = qb.GetData();
            // Only the selected columns come back; Qty filters the rows but is not returned.
            Assert.Equal(new[] { "Name", "Colour" }, data.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "Date", "Brown" }, data.Rows.Cast<DataRow>().Single().ItemArray);
        }

        /// <summary>
        /// The column names start with OR and AND, so the leading logical word of a criterion must
        /// be told apart from the start of a column name.
        /// </summary>
        [Fact]
        public void ColumnsWhoseNamesBeginWithOrAndAnd()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ORDERS", typeof(int));
            table.Columns.Add("ANDES");
            table.Rows.Add(1, "x");
            table.Rows.Add(2, "y");
            Open(table);
            ToCriteria("ANDES");
            AddCriterion(null, "ORDERS", "=", "2");
            AddCriterion("AND", "ANDES", "Contains", "y");
            Get<ListBox>("lbxCriteria").SelectedIndex = 1;
            // Removing the second entry, "AND ANDES Contains y", leaves only ORDERS = 2, which
            // matches the row holding y.
            Click("btnRemoveCriteria");
            Assert.Equal(new[] { "ORDERS = 2" }, Items("lbxCriteria"));

            Click("btnNext");
            Click("btnNext");
            Assert.Equal("y", qb.GetData().Rows.Cast<DataRow>().Single()["ANDES"]);
        }

        [Fact]
        public void BackAndCancel()
        {
            Open(Fruit());
            ToCriteria("Name");
            Click("btnNext");

            // Back from the query page returns to the criteria page and gives the Next button back
            // its "Next >" text.
            Click("btnBack");
            Assert.True(Get<Panel>("pnlSelectCriteria").Visible);
            Assert.Equal("Next >", Get<Button>("btnNext").Text);
            Click("btnBack");
            Assert.True(Get<Panel>("pnlSelectColumn").Visible);
            Assert.False(Get<Button>("btnBack").Enabled);

            Click("btnCancel");
            Assert.Equal(DialogResult.Cancel, qb.DialogResult);
            // After Cancel, GetData returns a table with no columns.
            Assert.Empty(qb.GetData().Columns);
        }

        [Fact]
        public void AllRowsIgnoresTheListedCriteria()
        {
            Open(Fruit());
            ToCriteria("Name");
            AddCriterion(null, "Qty", "=", "5");
            // Choosing All Rows keeps the listed criteria but leaves them out of the query;
            // choosing Criteria again brings them back.
            Click("rdoAllRows");
            Click("btnNext");
            Assert.Equal("SHOW Name ", qb.GetFinalQuery());

            Click("btnBack");
            Click("rdoCriteria");
            Click("btnNext");
            Assert.Equal("SHOW Name \nWHERE Qty = 5 ", qb.GetFinalQuery());

            Click("btnBack");
            Click("rdoAllRows");
            Click("btnNext");
            Click("btnNext");
            // With All Rows chosen, all four rows come back.
            Assert.Equal(4, qb.GetData().Rows.Count);
        }

        [Fact]
        public void FinishWithAOneLetterColumn()
        {
            DataTable table = new DataTable();
            table.Columns.Add("A");
            table.Rows.Add("x");
            Open(table);
            Click("btnAdd");
            Click("btnNext");
            Click("btnNext");
            // The three Nexts pass the column, criteria and query pages without a criteria choice,
            // and the single row still comes back.
            Click("btnNext");

            Assert.Equal("x", qb.GetData().Rows.Cast<DataRow>().Single()["A"]);
        }
    }
}
