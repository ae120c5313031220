/*
 * Runs a three-page wizard dialog over a DataTable that the caller hands in through SetData. On
 * the first page the user moves column names between two list boxes. On the second, the user
 * either keeps all rows or builds criteria lines of the form "[AND|OR] column operator value" in
 * lbxCriteria. On the third, the query text is shown in colour, and Finish runs ExecuteQuery,
 * which reads the selected columns and criteria lines straight from the list boxes and returns a
 * filtered copy of the chosen columns. The caller must call SetData before showing the dialog and
 * GetData after it closes; until Finish succeeds, GetData returns an empty table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_Convert
{
    /// <summary>
    /// The three panels sit at the same position, and only one is visible at a time. The wizard's
    /// current page is never stored in a variable: btnNext_Click and btnBack_Click work it out from
    /// which panel's Visible flag is set.
    /// </summary>
    public class QueryBuilder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lbxAllColumns;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lbxSelectedColumns;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlSelectColumn;
        private System.Windows.Forms.Panel pnlSelectCriteria;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdoAllRows;
        private System.Windows.Forms.RadioButton rdoCriteria;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbxOperator;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxColumn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAddCriteria;
        private System.Windows.Forms.Button btnSelectValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.GroupBox gbxCriteria;
        private System.Windows.Forms.ComboBox cbxLogicalCondition;
        private System.Windows.Forms.ListBox lbxCriteria;
        private System.Windows.Forms.Panel pnlShowQuery;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnRemoveCriteria;
        private System.Windows.Forms.RichTextBox txtFinalQuery;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;

        /// <summary>
        /// Holds the source table. Its rows are read by ExecuteQuery, btnSelectValue_Click and
        /// cbxColumn_SelectedIndexChanged. SetData stores the caller's reference rather than a
        /// copy; until SetData is called, this is an empty table with no columns or rows.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Rebuilt from scratch on every ExecuteQuery call, so a second Finish attempt does not add
        /// the columns twice.
        /// </summary>
        DataTable dt_queried = new DataTable();
        /// <summary>
        /// Assigned only when the Finish step's ExecuteQuery returns without throwing. Otherwise it
        /// keeps the empty table it was initialised with.
        /// </summary>
        DataTable dtQueried = new DataTable();

        /// <summary>
        /// Holds the values passed to the SelectValue dialog; btnSelectValue_Click replaces it on
        /// each click.
        /// </summary>
        ArrayList list = new ArrayList();

        private System.ComponentModel.IContainer components = null;

        public QueryBuilder()
        {
            InitializeComponent();
        }


        /// <summary>
        /// SelectedItems[0] throws when nothing is selected, and the catch shows that error.
        /// SetAddRemoveButtons then reselects index 0 in both lists, so the next click normally has
        /// a selection. Each moved name is appended to the end of lbxSelectedColumns, so the order
        /// in which columns are added becomes the column order of the query and of the result
        /// table.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                Object temp = lbxAllColumns.SelectedItems[0];
                lbxSelectedColumns.Items.Add(temp);
                lbxAllColumns.Items.Remove(temp);
                SetAddRemoveButtons();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The two radio buttons share groupBox1, so checking one also raises this handler for the
        /// other. Both handlers set the same Enabled value for gbxCriteria.
        /// </summary>
        private void rdoCriteria_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoCriteria.Checked)
            {
                gbxCriteria.Enabled = true;
            }
            else
                gbxCriteria.Enabled = false;
        }

        /// <summary>
        /// Resets the wizard to the column page each time the form loads. Checking rdoAllRows
        /// disables the criteria group through its handler. Setting cbxOperator.SelectedIndex
        /// raises cbxOperator_SelectedIndexChanged, which disables Add because txtValue is still
        /// empty.
        /// </summary>
        private void QueryBuilder_Load(object sender, EventArgs e)
        {
            try
            {
                btnBack.Enabled = false;
                SetAddRemoveButtons();
                rdoAllRows.Checked = true;
                pnlSelectColumn.Visible = true;
                pnlSelectCriteria.Visible = false;
                pnlShowQuery.Visible = false;
                pnlSelectColumn.BringToFront();
                rdoAllRows.Checked = true;
                cbxLogicalCondition.SelectedIndex = 0;
                cbxOperator.SelectedIndex = 0;
                lbxCriteria.Items.Clear();
                // With DialogResult None, clicking Next only moves between pages. Only the step
                // that shows the final query sets Yes, which lets the Finish click close the modal
                // dialog.
                btnNext.DialogResult = DialogResult.None;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Must run before the criteria page is used: lbxAllColumns and cbxColumn are both filled
        /// with the column names in table order, which is the only place either list gets its
        /// items.
        /// </summary>
        public void SetData(System.Data.DataTable dt_temp)
        {
            try
            {
                dt = dt_temp;
                lbxAllColumns.Items.Clear();
                cbxColumn.Items.Clear();

                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    lbxAllColumns.Items.Add(dt.Columns[k].ColumnName);
                    cbxColumn.Items.Add(dt.Columns[k].ColumnName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Before a successful Finish this returns the empty table from the field initialiser, not
        /// null.
        /// </summary>
        public DataTable GetData()
        {
            return dtQueried;
        }

        /// <summary>
        /// The source list is cleared once, after the loop. Removing items inside the loop would
        /// shift the indexes the loop relies on.
        /// </summary>
        private void btnAddAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                for (int k = 0; k < lbxAllColumns.Items.Count; k++)
                {
                    lbxSelectedColumns.Items.Add(lbxAllColumns.Items[k].ToString());
                }
                lbxAllColumns.Items.Clear();
                SetAddRemoveButtons();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The column goes back to the end of lbxAllColumns, so the table's original column order
        /// is not restored.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                Object temp = lbxSelectedColumns.SelectedItems[0];
                lbxAllColumns.Items.Add(temp);
                lbxSelectedColumns.Items.Remove(temp);
                SetAddRemoveButtons();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRemoveAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                for (int k = 0; k < lbxSelectedColumns.Items.Count; k++)
                {
                    lbxAllColumns.Items.Add(lbxSelectedColumns.Items[k].ToString());
                }
                lbxSelectedColumns.Items.Clear();
                SetAddRemoveButtons();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each pair of move buttons is enabled only when the list it takes from has items. For
        /// example, moving the last remaining column out of lbxAllColumns disables "&gt;" and
        /// "&gt;&gt;". Selecting index 0 in each non-empty list keeps SelectedItems[0] available
        /// for btnAdd_Click and btnRemove_Click.
        /// </summary>
        public void SetAddRemoveButtons()
        {
            try
            {
                btnAdd.Enabled = false;
                btnAddAll.Enabled = false;
                btnRemove.Enabled = false;
                btnRemoveAll.Enabled = false;
                if (lbxAllColumns.Items.Count > 0)
                {
                    btnAdd.Enabled = true;
                    btnAddAll.Enabled = true;
                }
                if (lbxSelectedColumns.Items.Count > 0)
                {
                    btnRemove.Enabled = true;
                    btnRemoveAll.Enabled = true;
                }
                if (lbxAllColumns.Items.Count > 0)
                {
                    lbxAllColumns.SelectedIndex = 0;
                }
                if (lbxSelectedColumns.Items.Count > 0)
                {
                    lbxSelectedColumns.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Steps back one page; on the column page nothing happens. Both branches reset Next to
        /// "Next &gt;" with DialogResult None. Without that reset, the Yes set for Finish would
        /// make the next click on Next close the dialog from an earlier page.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (pnlShowQuery.Visible)
                {
                    pnlSelectColumn.Visible = false;
                    pnlSelectCriteria.Visible = true;
                    pnlShowQuery.Visible = false;
                    btnNext.Text = "Next >";
                    btnNext.DialogResult = DialogResult.None;
                }
                else if (pnlSelectCriteria.Visible)
                {
                    pnlSelectColumn.Visible = true;
                    pnlSelectCriteria.Visible = false;
                    pnlShowQuery.Visible = false;
                    // The column page is the first page, so Back is disabled there.
                    btnBack.Enabled = false;
                    btnNext.Text = "Next >";
                    btnNext.DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works as a three-state step driven by which panel is visible: column page to criteria
        /// page, criteria page to query page, and query page to running the query and closing.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (pnlSelectColumn.Visible)
                {
                    // A query needs at least one column; without one, the message is shown and the
                    // wizard stays on the column page.
                    if (lbxSelectedColumns.Items.Count == 0)
                    {
                        MessageBox.Show("Please select any column(s) to view. \n If you want to quit click on Cancel.");
                        return;
                    }
                    pnlSelectColumn.Visible = false;

                    pnlSelectCriteria.Visible = true;
                    pnlShowQuery.Visible = false;

                    // The first criterion has no connector. btnAddCriteria_Click decides whether
                    // to add an AND/OR prefix from this combo's Enabled flag.
                    if (lbxCriteria.Items.Count == 0)
                    {
                        cbxLogicalCondition.Enabled = false;
                    }
                    else
                    {
                        cbxLogicalCondition.Enabled = true;
                    }
                    // cbxColumn holds every column of dt, and at least one exists because a column
                    // was just selected, so index 0 is valid. Selecting it raises
                    // cbxColumn_SelectedIndexChanged, which rebuilds the operator list for that
                    // column.
                    cbxColumn.SelectedIndex = 0;
                    SetPnlCriteriaButtons();

                    btnBack.Enabled = true;
                }
                else if (pnlSelectCriteria.Visible)
                {
                    
                    pnlSelectColumn.Visible = false;
                    pnlSelectCriteria.Visible = false;
                    pnlShowQuery.Visible = true;
                    
                    // The Yes result is used by the following click on Finish, which closes the
                    // modal dialog unless the catch below sets it back to None.
                    btnNext.Text = "Finish";
                    btnNext.DialogResult = DialogResult.Yes;
                    btnBack.Enabled = true;

                    string temp = "";
                    int k = 0;

                    // Joins the column names with ", ". The last name is appended after the loop
                    // with no separator, so k ends at Count-1. The column page guarantees at least
                    // one column is selected.
                    for (k = 0; k < lbxSelectedColumns.Items.Count - 1; k++)
                    {
                        temp = temp + lbxSelectedColumns.Items[k].ToString() + ", ";
                    }

                    temp = temp + lbxSelectedColumns.Items[k].ToString();

                    // For selected columns Name and Age, q is "SHOW Name, Age".
                    String q = "SHOW " + temp;

                    temp = "";

                    // Criteria are shown only when the criteria option is chosen and at least one
                    // line exists; each line is followed by a space. For example, lines "Age > 30"
                    // and "OR Age < 10" give "SHOW Name, Age  WHERE Age > 30 OR Age < 10 ".
                    if (rdoCriteria.Checked && lbxCriteria.Items.Count > 0)
                    {
                        for (k = 0; k < lbxCriteria.Items.Count; k++)
                        {
                            temp = temp + lbxCriteria.Items[k].ToString() + " ";
                        }
                        q = q + "  WHERE " + temp;
                    }

                    // The coloured text in txtFinalQuery, not q, is what the Finish step passes to
                    // ExecuteQuery.
                    SetColor(q);
                }
                else if (pnlShowQuery.Visible)
                {
                  
                    // The result is taken from the displayed text, but ExecuteQuery reads the
                    // column list and the criteria from the list boxes directly.
                    dtQueried = ExecuteQuery(txtFinalQuery.Text);

                    Close();
                }
            }
            catch(Exception ex)
            {
                // Finish has already set the result to Yes; a failed query keeps the dialog open.
                DialogResult = DialogResult.None;
                MessageBox.Show(ex.Message,"Query Builder",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Splits the query on spaces, dropping empty entries so runs of spaces collapse, and
        /// rebuilds it word by word with one trailing space each. Setting SelectionColor before
        /// AppendText colours only the appended word. For example, "SHOW Name, Age  WHERE Age &gt;
        /// 30 " becomes "SHOW Name, Age " plus "\nWHERE Age &gt; 30 ", with SHOW and WHERE in blue
        /// and "&gt;" in green.
        /// </summary>
        public void SetColor(String query)
        {
            try
            {
                // Clearing first stops the text from piling up when the user goes Back and then
                // Next again.
                txtFinalQuery.Text = "";

                String[] delimiters = { " " };

                String[] words = query.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                foreach (String w in words)
                {
                    if (w == "SHOW")
                    {
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Blue;
                        txtFinalQuery.AppendText(w + " ");
                        // Resetting to black after each keyword keeps the following column names
                        // and values in the default colour.
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Black;
                    }
                    else if (w == "WHERE")
                    {
                        txtFinalQuery.AppendText("\n");
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Blue;
                        txtFinalQuery.AppendText(w + " ");
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Black;
                    }
                    else if (w == "AND" || w == "OR")
                    {
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Red;
                        txtFinalQuery.AppendText(w + " ");
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Black;
                    }
                    else if (w == "<>" || w == "=" || w == "<" || w == "<=" || w == ">" || w == ">=" || w == "Contains" || w == "Starts" || w == "Ends" || w == "With")
                    {
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Green;
                        txtFinalQuery.AppendText(w + " ");
                        txtFinalQuery.SelectionColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        txtFinalQuery.AppendText(w + " ");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"Query Builder",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a table of the selected columns. It then keeps each source row whose criteria
        /// fold to true from left to right, with no precedence between AND and OR. For example,
        /// with "Age &gt; 30", "OR Age &lt; 10", "AND Name Contains A" and a row with Age 5 and
        /// Name "Bob", the steps give false, then true, then false, so the row is dropped. The
        /// query argument only supplies a prefix that is never used afterwards.
        /// </summary>
        public DataTable ExecuteQuery(string query)
        {
            dt_queried = new DataTable();

            try
            {
                string condition = "";

                String temp = query.Trim();

                // Skips the "SHOW " prefix; the result is never read, because the filter below
                // rebuilds its conditions from lbxCriteria rather than from the query text.
                String columns = temp.Substring("SHOW ".Length);

                bool f_AND = false;
                bool f_Row = true;

                for (int k = 0; k < lbxSelectedColumns.Items.Count; k++)
                {
                    // Columns are added by name only, which gives them the string type. Their
                    // order follows lbxSelectedColumns.
                    dt_queried.Columns.Add(lbxSelectedColumns.Items[k].ToString());
                }

                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    DataRow dtQueriedRow = dt_queried.NewRow();
                    DataRow dtRow = dt.Rows[r];

                    // Every row starts as kept. When no criterion is evaluated, every row of dt is
                    // copied.
                    f_Row = true;

                    // Testing rdoCriteria.Checked in the loop condition means "All Rows" skips
                    // filtering even if criteria lines are still listed.
                    for (int c = 0; rdoCriteria.Checked && c < lbxCriteria.Items.Count; c++)
                    {
                        String test = lbxCriteria.Items[c].ToString();

                        condition = test;
                        // Stripping the prefix leaves a leading space, for example "AND Age > 30"
                        // becomes " Age > 30". Trim removes it after the split.
                        if (test.StartsWith("AND "))
                        {
                            condition = test.Substring(3);
                        }
                        if (test.StartsWith("OR "))
                        {
                            condition = test.Substring(2);
                        }

                        // The two-character operators must be tested before "=", ">" and "<". "a
                        // <= 5" also contains "<" and "=", so testing the single characters first
                        // would split it wrongly. A text operator's value may itself hold "=", "<"
                        // or ">", so the symbol operators are tried only when no text operator is
                        // there.
                        bool textOperator = condition.Contains(" Contains ") || condition.Contains(" Starts With ") || condition.Contains(" Ends With ");
                        if (!textOperator && condition.Contains("<>"))
                        {
                            String[] cons = { "<>" };
                            String[] arrayCondition = condition.Split(cons, StringSplitOptions.RemoveEmptyEntries);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            // Numeric operators parse both the cell text and the typed value as
                            // decimal. A cell that is empty or not numeric throws, and the error
                            // goes on to btnNext_Click, which shows it and keeps the dialog open.
                            Decimal l = Convert.ToDecimal(dtRow[left].ToString());
                            Decimal r1 = Convert.ToDecimal(right);
                            if (l != r1)
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (!textOperator && condition.Contains("<="))
                        {
                            String[] cons = { "<=" };
                            String[] arrayCondition = condition.Split(cons, StringSplitOptions.RemoveEmptyEntries);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            Decimal l = Convert.ToDecimal(dtRow[left].ToString());
                            Decimal r1 = Convert.ToDecimal(right);
                            if (l <= r1)
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (!textOperator && condition.Contains(">="))
                        {
                            String[] cons = { ">=" };
                            String[] arrayCondition = condition.Split(cons, StringSplitOptions.RemoveEmptyEntries);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            Decimal l = Convert.ToDecimal(dtRow[left].ToString());
                            Decimal r1 = Convert.ToDecimal(right);
                            if (l >= r1)
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (!textOperator && condition.Contains("="))
                        {
                            char[] cons = { '=' };
                            // Splitting on the character alone, "Age = 30" gives "Age " and " 30".
                            // The left part is the column name looked up in the row, and the right
                            // part is the typed value.
                            String[] arrayCondition = condition.Split(cons);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            Decimal l = Convert.ToDecimal(dtRow[left].ToString());
                            Decimal r1 = Convert.ToDecimal(right);
                            if (l == r1)
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (!textOperator && condition.Contains(">"))
                        {
                            char[] cons = { '>' };
                            String[] arrayCondition = condition.Split(cons);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            Decimal r1 = Convert.ToDecimal(right);
                            Decimal l = Convert.ToDecimal(dtRow[left].ToString());
                            if (l > r1)
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (!textOperator && condition.Contains("<"))
                        {
                            char[] cons = { '<' };
                            String[] arrayCondition = condition.Split(cons);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            Decimal l = Convert.ToDecimal(dtRow[left].ToString());
                            Decimal r1 = Convert.ToDecimal(right);
                            if (l < r1)
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (condition.Contains("Contains"))
                        {
                            String[] cons = { "Contains" };
                            String[] arrayCondition = condition.Split(cons, StringSplitOptions.RemoveEmptyEntries);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            String l = dtRow[left].ToString();
                            String r1 = right;
                            if (l.Contains(r1))
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (condition.Contains("Starts With"))
                        {
                            String[] cons = { "Starts With" };
                            String[] arrayCondition = condition.Split(cons, StringSplitOptions.RemoveEmptyEntries);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            String l = dtRow[left].ToString();
                            String r1 = right;
                            if (l.StartsWith(r1))
                                f_AND = true;
                            else
                                f_AND = false;
                        }
                        else if (condition.Contains("Ends With"))
                        {
                            String[] cons = { "Ends With" };
                            String[] arrayCondition = condition.Split(cons, StringSplitOptions.RemoveEmptyEntries);
                            String left = arrayCondition[0].Trim();
                            String right = arrayCondition[1].Trim();

                            String l = dtRow[left].ToString();
                            String r1 = right;
                            if (l.EndsWith(r1))
                                f_AND = true;
                            else
                                f_AND = false;
                        }


                        // Folds this criterion's result into f_Row. An AND line gives f_Row &&
                        // f_AND, an OR line gives f_Row || f_AND, and a line without a prefix is
                        // treated as AND. Because f_Row starts true, the unprefixed first line
                        // simply sets f_Row to its own result.
                        if (test.StartsWith("AND "))
                        {
                            if (!f_Row)
                            {
                                f_Row = false;
                            }
                            else
                            {
                                f_Row = f_AND;
                            }
                        }
                        else if (test.StartsWith("OR "))
                        {
                            if (f_Row)
                            {
                                f_Row = true;
                            }
                            else
                            {
                                f_Row = f_AND;
                            }
                        }
                        else
                        {
                            if (!f_Row)
                            {
                                f_Row = false;
                            }
                            else
                            {
                                f_Row = f_AND;
                            }
                        }
                    }
                    // Each result column has the same name as a dt column, so values are copied by
                    // name.
                    if (f_Row)
                    {
                        foreach (DataColumn col in dt_queried.Columns)
                        {
                            dtQueriedRow[col.ColumnName] = dtRow[col.ColumnName];
                        }

                        dt_queried.Rows.Add(dtQueriedRow);
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
            return dt_queried;
        }
        
        /// <summary>
        /// Returns the displayed text, including the line break before WHERE and the trailing
        /// space, or an empty string before the query page has been shown.
        /// </summary>
        public string GetFinalQuery()
        {
            return txtFinalQuery.Text;
        }
        
        private void rdoAllRows_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAllRows.Checked)
            {
                gbxCriteria.Enabled = false;
            }
            else
                gbxCriteria.Enabled = true;
        }

        /// <summary>
        /// Collects the chosen column's value from every row as text, in row order and including
        /// duplicates, and offers them in the SelectValue dialog. Only a non-empty pick replaces
        /// txtValue, and that change raises txtValue_TextChanged to recheck the Add button.
        /// </summary>
        private void btnSelectValue_Click(object sender, EventArgs e)
        {
            list = new ArrayList();

            try
            {
                String temp = cbxColumn.SelectedItem.ToString();

                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    DataRow dr = dt.Rows[k];
                    list.Add(dr[temp].ToString());
                }

                SelectValue sv = new SelectValue();
                sv.SetData(list);
                sv.ShowDialog();
                if (sv.DialogResult == DialogResult.OK)
                {
                    String selected = sv.GetSelectedValue();
                    if (selected != null && selected != "")
                        txtValue.Text = selected;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                sv.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the criterion as "column operator value" with single spaces, for example "AND Age
        /// &gt;= 18". ExecuteQuery and btnRemoveCriteria_Click parse this exact text, so any change
        /// to its format must be made in all three places.
        /// </summary>
        private void btnAddCriteria_Click(object sender, EventArgs e)
        {
            try
            {
                String temp, test = "";

                // The logical combo is enabled only while the list already has lines, so only
                // lines after the first get a connector.
                if (cbxLogicalCondition.Enabled)
                {
                    temp = cbxLogicalCondition.SelectedItem.ToString();
                    if (temp == "AND" || temp == "OR")
                    {
                        test = temp + " " + cbxColumn.SelectedItem.ToString() + " " + cbxOperator.SelectedItem.ToString() + " " + txtValue.Text;
                        lbxCriteria.Items.Add(test);
                    }
                }
                else
                {
                    test = cbxColumn.SelectedItem.ToString() + " " + cbxOperator.SelectedItem.ToString() + " " + txtValue.Text;
                    lbxCriteria.Items.Add(test);
                }

                if (lbxCriteria.Items.Count > 0)
                {
                    cbxLogicalCondition.Enabled = true;
                    lbxCriteria.SelectedIndex = 0;
                }
                else
                    cbxLogicalCondition.Enabled = false;
                SetPnlCriteriaButtons();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"Query Builder",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void GetDataTableFromQuery()
        {
            
        }

        /// <summary>
        /// Removes the selected line, then strips AND/OR from whatever line is now first, so the
        /// list always begins with a line that has no connector. For example, removing "Age &gt;
        /// 30" from ["Age &gt; 30", "OR Age &lt; 10"] leaves " Age &lt; 10".
        /// </summary>
        private void btnRemoveCriteria_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbxCriteria.Items.Count > 0)
                {
                    lbxCriteria.Items.RemoveAt(lbxCriteria.SelectedIndex);
                    String temp = "";
                    if (lbxCriteria.Items.Count > 0)
                    {
                        if (lbxCriteria.Items[0].ToString().StartsWith("OR "))
                        {
                            temp = lbxCriteria.Items[0].ToString().Substring(2);
                        }
                        else if (lbxCriteria.Items[0].ToString().StartsWith("AND "))
                        {
                            temp = lbxCriteria.Items[0].ToString().Substring(3);
                        }
                        else
                        {
                            temp = lbxCriteria.Items[0].ToString();
                        }

                        // The list items are strings, so the first line is replaced by removing it
                        // and inserting the new text at the same index.
                        lbxCriteria.Items.RemoveAt(0);
                        lbxCriteria.Items.Insert(0, temp);
                    }
                    SetPnlCriteriaButtons();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Add is enabled only when a value is typed and, for the symbol operators, the value
        /// parses as a decimal; text operators accept any value. If the operator text matches no
        /// case, such as an empty combo, Add keeps its previous state. Remove is enabled and the
        /// first line selected only when the list has lines.
        /// </summary>
        public void SetPnlCriteriaButtons()
        {
            try
            {
                if (lbxCriteria.Items.Count == 0)
                {
                    cbxLogicalCondition.Enabled = false;
                    btnRemoveCriteria.Enabled = false;
                }
                else
                {
                    cbxLogicalCondition.Enabled = true;
                }

                if (txtValue.Text == "")
                {
                    btnAddCriteria.Enabled = false;
                }
                else
                {
                    switch (cbxOperator.Text)
                    {
                        case "<>":
                        case "<=":
                        case ">=":
                        case "<":
                        case ">":
                        case "=":
                            if (IsNumaral(txtValue.Text))
                            {
                                btnAddCriteria.Enabled = true;
                                break;
                            }
                            else
                            {
                                btnAddCriteria.Enabled = false;
                                break;
                            }
                        case "Contains":
                        case "Starts With":
                        case "Ends With":
                            btnAddCriteria.Enabled = true;
                            break;
                    }
                }

                if (lbxCriteria.Items.Count > 0)
                {
                    btnRemoveCriteria.Enabled = true;
                    lbxCriteria.SelectedIndex = 0;
                }
                else
                {
                    btnRemoveCriteria.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true when Convert.ToDecimal accepts the string under the current culture, for
        /// example "12.5" but not "" or "abc". ExecuteQuery uses the same conversion, so a value
        /// accepted here also parses there.
        /// </summary>
        public bool IsNumaral(string str)
        {
            //this function check whether value is numaral or not

            try
            {
                Convert.ToDecimal(str);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void lbxSelectedColumns_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rechecks the buttons on every keystroke, so Add follows the current value.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            SetPnlCriteriaButtons();
        }

        /// <summary>
        /// Applies the same value rules as the second half of SetPnlCriteriaButtons; the two switch
        /// statements must stay in step.
        /// </summary>
        private void cbxOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtValue.Text == "")
                {
                    btnAddCriteria.Enabled = false;
                    return;
                }
                switch (cbxOperator.Text)
                {
                    case "<>":
                    case "<=":
                    case ">=":
                    case "<":
                    case ">":
                    case "=":
                        if (IsNumaral(txtValue.Text))
                        {
                            btnAddCriteria.Enabled = true;
                            break;
                        }
                        else
                        {
                            btnAddCriteria.Enabled = false;
                            break;
                        }
                    case "Contains":
                    case "Starts With":
                    case "Ends With":
                        btnAddCriteria.Enabled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Treats the column as numeric only if every row's value parses as a decimal; the first
        /// value that does not stops the scan. With values "10", "20" and "x" it is a string
        /// column. With no rows, temp keeps "string" and only text operators are offered. Numeric
        /// columns get all nine operators.
        /// </summary>
        private void cbxColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxOperator.Items.Clear();
            cbxOperator.Text = "";
            String temp = "string";

            try
            {
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    DataRow dr = dt.Rows[k];

                    if (IsNumaral(dr[cbxColumn.SelectedItem.ToString()].ToString()))
                    {
                        temp = "number";
                    }
                    else
                    {
                        temp = "string";
                        break;
                    }
                }

                if (temp == "string")
                {
                    cbxOperator.Items.Add("Starts With");
                    cbxOperator.Items.Add("Ends With");
                    cbxOperator.Items.Add("Contains");
                }
                else
                {
                    cbxOperator.Items.Add("=");
                    cbxOperator.Items.Add("<>");
                    cbxOperator.Items.Add("<");
                    cbxOperator.Items.Add("<=");
                    cbxOperator.Items.Add(">");
                    cbxOperator.Items.Add(">=");
                    cbxOperator.Items.Add("Starts With");
                    cbxOperator.Items.Add("Ends With");
                    cbxOperator.Items.Add("Contains");
                }

                // Selecting the first operator ("=" or "Starts With") raises
                // cbxOperator_SelectedIndexChanged, which revalidates Add for the new list.
                if (cbxOperator.Items.Count > 0)
                {
                    cbxOperator.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// components is only ever null in this code, so the work falls to base.Dispose, which
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three page panels at the same location, plus the Back, Next and Cancel
        /// buttons shared below them, and wires every event handler. The operator items filled in
        /// here are replaced by cbxColumn_SelectedIndexChanged as soon as a column is selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryBuilder));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbxAllColumns = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbxSelectedColumns = new System.Windows.Forms.ListBox();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlSelectColumn = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.pnlSelectCriteria = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoCriteria = new System.Windows.Forms.RadioButton();
            this.rdoAllRows = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.gbxCriteria = new System.Windows.Forms.GroupBox();
            this.btnRemoveCriteria = new System.Windows.Forms.Button();
            this.lbxCriteria = new System.Windows.Forms.ListBox();
            this.cbxLogicalCondition = new System.Windows.Forms.ComboBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cbxColumn = new System.Windows.Forms.ComboBox();
            this.btnAddCriteria = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSelectValue = new System.Windows.Forms.Button();
            this.cbxOperator = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlShowQuery = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtFinalQuery = new System.Windows.Forms.RichTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.pnlSelectColumn.SuspendLayout();
            this.pnlSelectCriteria.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxCriteria.SuspendLayout();
            this.pnlShowQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(539, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "  Select Columns";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(1, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(539, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "          Select the columns you want to be displayed.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Columns :";
            // 
            // lbxAllColumns
            // 
            this.lbxAllColumns.FormattingEnabled = true;
            this.lbxAllColumns.Location = new System.Drawing.Point(20, 81);
            this.lbxAllColumns.Name = "lbxAllColumns";
            this.lbxAllColumns.Size = new System.Drawing.Size(166, 173);
            this.lbxAllColumns.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(192, 100);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(37, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = ">";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(232, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Selected Columns :";
            // 
            // lbxSelectedColumns
            // 
            this.lbxSelectedColumns.FormattingEnabled = true;
            this.lbxSelectedColumns.Location = new System.Drawing.Point(235, 81);
            this.lbxSelectedColumns.Name = "lbxSelectedColumns";
            this.lbxSelectedColumns.Size = new System.Drawing.Size(162, 173);
            this.lbxSelectedColumns.TabIndex = 6;
            this.lbxSelectedColumns.SelectedIndexChanged += new System.EventHandler(this.lbxSelectedColumns_SelectedIndexChanged);
            // 
            // btnAddAll
            // 
            this.btnAddAll.Location = new System.Drawing.Point(192, 129);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(37, 23);
            this.btnAddAll.TabIndex = 7;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(192, 160);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(37, 23);
            this.btnRemove.TabIndex = 8;
            this.btnRemove.Text = "<";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(192, 189);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(37, 23);
            this.btnRemoveAll.TabIndex = 9;
            this.btnRemoveAll.Text = "<<";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(350, 291);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(269, 291);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = " < Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(431, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(-3, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(546, 1);
            this.label6.TabIndex = 14;
            // 
            // pnlSelectColumn
            // 
            this.pnlSelectColumn.Controls.Add(this.label17);
            this.pnlSelectColumn.Controls.Add(this.lbxSelectedColumns);
            this.pnlSelectColumn.Controls.Add(this.label6);
            this.pnlSelectColumn.Controls.Add(this.label1);
            this.pnlSelectColumn.Controls.Add(this.label2);
            this.pnlSelectColumn.Controls.Add(this.label3);
            this.pnlSelectColumn.Controls.Add(this.lbxAllColumns);
            this.pnlSelectColumn.Controls.Add(this.btnAdd);
            this.pnlSelectColumn.Controls.Add(this.btnRemoveAll);
            this.pnlSelectColumn.Controls.Add(this.label4);
            this.pnlSelectColumn.Controls.Add(this.btnRemove);
            this.pnlSelectColumn.Controls.Add(this.btnAddAll);
            this.pnlSelectColumn.Location = new System.Drawing.Point(0, -1);
            this.pnlSelectColumn.Name = "pnlSelectColumn";
            this.pnlSelectColumn.Size = new System.Drawing.Size(527, 269);
            this.pnlSelectColumn.TabIndex = 15;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
            this.label17.Location = new System.Drawing.Point(450, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 32);
            this.label17.TabIndex = 18;
            // 
            // pnlSelectCriteria
            // 
            this.pnlSelectCriteria.Controls.Add(this.label19);
            this.pnlSelectCriteria.Controls.Add(this.groupBox1);
            this.pnlSelectCriteria.Controls.Add(this.label7);
            this.pnlSelectCriteria.Controls.Add(this.label8);
            this.pnlSelectCriteria.Controls.Add(this.label9);
            this.pnlSelectCriteria.Controls.Add(this.gbxCriteria);
            this.pnlSelectCriteria.Location = new System.Drawing.Point(0, -1);
            this.pnlSelectCriteria.Name = "pnlSelectCriteria";
            this.pnlSelectCriteria.Size = new System.Drawing.Size(527, 275);
            this.pnlSelectCriteria.TabIndex = 16;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Image = ((System.Drawing.Image)(resources.GetObject("label19.Image")));
            this.label19.Location = new System.Drawing.Point(450, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 32);
            this.label19.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoCriteria);
            this.groupBox1.Controls.Add(this.rdoAllRows);
            this.groupBox1.Location = new System.Drawing.Point(4, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 56);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selection";
            // 
            // rdoCriteria
            // 
            this.rdoCriteria.AutoSize = true;
            this.rdoCriteria.Location = new System.Drawing.Point(28, 33);
            this.rdoCriteria.Name = "rdoCriteria";
            this.rdoCriteria.Size = new System.Drawing.Size(154, 17);
            this.rdoCriteria.TabIndex = 18;
            this.rdoCriteria.TabStop = true;
            this.rdoCriteria.Text = "Only Rows meeting Criteria ";
            this.rdoCriteria.UseVisualStyleBackColor = true;
            this.rdoCriteria.CheckedChanged += new System.EventHandler(this.rdoCriteria_CheckedChanged);
            // 
            // rdoAllRows
            // 
            this.rdoAllRows.AutoSize = true;
            this.rdoAllRows.Location = new System.Drawing.Point(28, 17);
            this.rdoAllRows.Name = "rdoAllRows";
            this.rdoAllRows.Size = new System.Drawing.Size(66, 17);
            this.rdoAllRows.TabIndex = 17;
            this.rdoAllRows.TabStop = true;
            this.rdoAllRows.Text = "All Rows";
            this.rdoAllRows.UseVisualStyleBackColor = true;
            this.rdoAllRows.CheckedChanged += new System.EventHandler(this.rdoAllRows_CheckedChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(-3, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(546, 1);
            this.label7.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(1, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(539, 21);
            this.label8.TabIndex = 0;
            this.label8.Text = "  Specify Query Criteria";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Location = new System.Drawing.Point(1, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(539, 30);
            this.label9.TabIndex = 1;
            this.label9.Text = "          Specify the criteria that can be used to select the rows.";
            // 
            // gbxCriteria
            // 
            this.gbxCriteria.Controls.Add(this.btnRemoveCriteria);
            this.gbxCriteria.Controls.Add(this.lbxCriteria);
            this.gbxCriteria.Controls.Add(this.cbxLogicalCondition);
            this.gbxCriteria.Controls.Add(this.txtValue);
            this.gbxCriteria.Controls.Add(this.cbxColumn);
            this.gbxCriteria.Controls.Add(this.btnAddCriteria);
            this.gbxCriteria.Controls.Add(this.label10);
            this.gbxCriteria.Controls.Add(this.btnSelectValue);
            this.gbxCriteria.Controls.Add(this.cbxOperator);
            this.gbxCriteria.Controls.Add(this.label11);
            this.gbxCriteria.Controls.Add(this.label12);
            this.gbxCriteria.Location = new System.Drawing.Point(4, 114);
            this.gbxCriteria.Name = "gbxCriteria";
            this.gbxCriteria.Size = new System.Drawing.Size(520, 152);
            this.gbxCriteria.TabIndex = 27;
            this.gbxCriteria.TabStop = false;
            this.gbxCriteria.Text = "Criteria";
            // 
            // btnRemoveCriteria
            // 
            this.btnRemoveCriteria.Location = new System.Drawing.Point(21, 84);
            this.btnRemoveCriteria.Name = "btnRemoveCriteria";
            this.btnRemoveCriteria.Size = new System.Drawing.Size(68, 22);
            this.btnRemoveCriteria.TabIndex = 28;
            this.btnRemoveCriteria.Text = "< Remove";
            this.btnRemoveCriteria.UseVisualStyleBackColor = true;
            this.btnRemoveCriteria.Click += new System.EventHandler(this.btnRemoveCriteria_Click);
            // 
            // lbxCriteria
            // 
            this.lbxCriteria.FormattingEnabled = true;
            this.lbxCriteria.Location = new System.Drawing.Point(98, 56);
            this.lbxCriteria.Name = "lbxCriteria";
            this.lbxCriteria.Size = new System.Drawing.Size(329, 82);
            this.lbxCriteria.TabIndex = 27;
            // 
            // cbxLogicalCondition
            // 
            this.cbxLogicalCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLogicalCondition.FormattingEnabled = true;
            this.cbxLogicalCondition.Items.AddRange(new object[] {
            "AND",
            "OR"});
            this.cbxLogicalCondition.Location = new System.Drawing.Point(21, 29);
            this.cbxLogicalCondition.Name = "cbxLogicalCondition";
            this.cbxLogicalCondition.Size = new System.Drawing.Size(68, 21);
            this.cbxLogicalCondition.TabIndex = 26;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(327, 30);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 20);
            this.txtValue.TabIndex = 23;
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // cbxColumn
            // 
            this.cbxColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxColumn.FormattingEnabled = true;
            this.cbxColumn.Location = new System.Drawing.Point(95, 29);
            this.cbxColumn.Name = "cbxColumn";
            this.cbxColumn.Size = new System.Drawing.Size(121, 21);
            this.cbxColumn.TabIndex = 15;
            this.cbxColumn.SelectedIndexChanged += new System.EventHandler(this.cbxColumn_SelectedIndexChanged);
            // 
            // btnAddCriteria
            // 
            this.btnAddCriteria.Location = new System.Drawing.Point(21, 56);
            this.btnAddCriteria.Name = "btnAddCriteria";
            this.btnAddCriteria.Size = new System.Drawing.Size(68, 22);
            this.btnAddCriteria.TabIndex = 25;
            this.btnAddCriteria.Text = "Add >";
            this.btnAddCriteria.UseVisualStyleBackColor = true;
            this.btnAddCriteria.Click += new System.EventHandler(this.btnAddCriteria_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(92, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Column";
            // 
            // btnSelectValue
            // 
            this.btnSelectValue.Location = new System.Drawing.Point(432, 29);
            this.btnSelectValue.Name = "btnSelectValue";
            this.btnSelectValue.Size = new System.Drawing.Size(25, 22);
            this.btnSelectValue.TabIndex = 24;
            this.btnSelectValue.Text = "...";
            this.btnSelectValue.UseVisualStyleBackColor = true;
            this.btnSelectValue.Click += new System.EventHandler(this.btnSelectValue_Click);
            // 
            // cbxOperator
            // 
            this.cbxOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOperator.FormattingEnabled = true;
            this.cbxOperator.Items.AddRange(new object[] {
            "=",
            "<>",
            "<",
            ">",
            "<=",
            ">=",
            "Starts With",
            "Ends With",
            "Contains"});
            this.cbxOperator.Location = new System.Drawing.Point(222, 29);
            this.cbxOperator.Name = "cbxOperator";
            this.cbxOperator.Size = new System.Drawing.Size(99, 21);
            this.cbxOperator.TabIndex = 19;
            this.cbxOperator.SelectedIndexChanged += new System.EventHandler(this.cbxOperator_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(219, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Operator";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(324, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(34, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "Value";
            // 
            // pnlShowQuery
            // 
            this.pnlShowQuery.Controls.Add(this.label18);
            this.pnlShowQuery.Controls.Add(this.label13);
            this.pnlShowQuery.Controls.Add(this.txtFinalQuery);
            this.pnlShowQuery.Controls.Add(this.label14);
            this.pnlShowQuery.Controls.Add(this.label15);
            this.pnlShowQuery.Controls.Add(this.label16);
            this.pnlShowQuery.Location = new System.Drawing.Point(0, -1);
            this.pnlShowQuery.Name = "pnlShowQuery";
            this.pnlShowQuery.Size = new System.Drawing.Size(527, 269);
            this.pnlShowQuery.TabIndex = 17;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.Image = ((System.Drawing.Image)(resources.GetObject("label18.Image")));
            this.label18.Location = new System.Drawing.Point(450, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 32);
            this.label18.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Gray;
            this.label13.Location = new System.Drawing.Point(-3, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(546, 1);
            this.label13.TabIndex = 14;
            // 
            // txtFinalQuery
            // 
            this.txtFinalQuery.BackColor = System.Drawing.Color.White;
            this.txtFinalQuery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinalQuery.Location = new System.Drawing.Point(17, 80);
            this.txtFinalQuery.Name = "txtFinalQuery";
            this.txtFinalQuery.ReadOnly = true;
            this.txtFinalQuery.Size = new System.Drawing.Size(489, 162);
            this.txtFinalQuery.TabIndex = 18;
            this.txtFinalQuery.Text = "";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(1, 2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(539, 21);
            this.label14.TabIndex = 0;
            this.label14.Text = "  Query";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.ForeColor = System.Drawing.Color.Gray;
            this.label15.Location = new System.Drawing.Point(1, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(539, 30);
            this.label15.TabIndex = 1;
            this.label15.Text = "          Query ststement that alters the data";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Query Statement : ";
            // 
            // label60
            // 
            this.label60.BackColor = System.Drawing.Color.White;
            this.label60.Location = new System.Drawing.Point(-53, 277);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(633, 1);
            this.label60.TabIndex = 31;
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.Gray;
            this.label61.Location = new System.Drawing.Point(-53, 276);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(633, 1);
            this.label61.TabIndex = 30;
            // 
            // QueryBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 326);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pnlSelectCriteria);
            this.Controls.Add(this.pnlSelectColumn);
            this.Controls.Add(this.pnlShowQuery);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "QueryBuilder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query Builder";
            this.Load += new System.EventHandler(this.QueryBuilder_Load);
            this.pnlSelectColumn.ResumeLayout(false);
            this.pnlSelectColumn.PerformLayout();
            this.pnlSelectCriteria.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxCriteria.ResumeLayout(false);
            this.gbxCriteria.PerformLayout();
            this.pnlShowQuery.ResumeLayout(false);
            this.pnlShowQuery.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
