/*
 * Reindexes every table listed by the business object as soon as the window is first shown, and
 * reports progress in two labels. One SqlConnection built from the session's connection string
 * stays open for the whole loop and is closed after it. When the success message is confirmed, the
 * flag is set and the form closes itself. The designer turns off the control box, so the window
 * gives no close button while the loop runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.POP
{
    public class frmReindex : Form
    {
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

        /// <summary>
        /// Set after a completed run so that a later Shown event does not start reindexing again.
        /// </summary>
        private bool flag = false;
        private int clickCounter = 0;
        private System.ComponentModel.IContainer components = null;

        public frmReindex()
        {
            InitializeComponent();
            this.Text = MELDADEX.APP.Resources.AppResource.FRM_REINDEX;
            this.Shown += new EventHandler(frmReindex_Shown);
        }

        /// <summary>
        /// Shown fires after the window is first displayed, so the labels are on screen before the
        /// blocking loop begins.
        /// </summary>
        void frmReindex_Shown(object sender, EventArgs e)
        {
           
            if (!flag)
                runReindex();
            
        }
        private void runReindex()
        {
            boReindex indexBO;

            indexBO = Global.BRule.Activator.ReIndex();
            List<String> listTables = indexBO.GetTables();
            SqlConnection conn = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString);
            if (conn.State == System.Data.ConnectionState.Open)
            {
                conn.Close();
            }
            conn.Open();
            int counter = listTables.Count;
            int currentTable = 1;
            // Each table is reindexed before the labels change, so they name the table just
            // finished; with 4 tables the second pass shows "Table Count 2/4". Refresh repaints at
            // once because the loop holds the UI thread.
            foreach (String table in listTables)
            {
                indexBO.ReIndex(conn, table);
                ultraLabel1.Text = "Reindexing[" + table + "]";
                ultraLabel2.Text = "Table Count " + (currentTable++) + "/" + counter;
                this.Refresh();
                
            }
            conn.Close();
            DialogResult rslt = MessageBox.Show(MELDADEX.APP.Resources.AppResource.MSG_REINDEX_SUCCESSFULLY, MELDADEX.APP.Resources.AppResource.STORE_OPR_ADMIN, MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (rslt == DialogResult.OK)
            {
                flag = true;
                this.Close();
            }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReindex));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(54, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(309, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(54, 52);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(309, 23);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "ultraLabel2";
            // 
            // frmReindex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 112);
            this.ControlBox = false;
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmReindex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmReindex";
            this.ResumeLayout(false);
        }
    }
}
