/*
 * Shows a list of values, lets the user pick one and close with OK or Cancel, which close a form
 * shown with ShowDialog through their DialogResult settings. SetData fills the list before the
 * form is shown, and GetSelectedValue is read after it closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PDF_Convert
{
    public class SelectValue : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox lbxValues;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private System.ComponentModel.IContainer components = null;

        public SelectValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the values in the order given, duplicates included.
        /// </summary>
        public void SetData(ArrayList values)
        {
            // Clearing first means a second call replaces the list rather than appending to it.
            lbxValues.Items.Clear();
            lbxValues.Items.AddRange(values.ToArray());
        }

        /// <summary>
        /// Returns the selected value's text, or "" when nothing is selected.
        /// </summary>
        public String GetSelectedValue()
        {
            // The dialog result is not checked here, so a selection left in place when Cancel is
            // pressed is still returned.
            if (lbxValues.SelectedItem == null)
                return "";
            return lbxValues.SelectedItem.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbxValues = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbxValues
            // 
            this.lbxValues.FormattingEnabled = true;
            this.lbxValues.Location = new System.Drawing.Point(12, 12);
            this.lbxValues.Name = "lbxValues";
            this.lbxValues.Size = new System.Drawing.Size(200, 186);
            this.lbxValues.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(56, 209);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(137, 209);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 244);
            this.Controls.Add(this.lbxValues);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Value";
            this.ResumeLayout(false);

        }
    }
}
