using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// A small modal dialog: labelled fields one under the other and OK and Cancel buttons.
    /// Derived dialogs add their fields and check them in <see cref="Accept"/>; OK closes the
    /// dialog only when Accept returns true.
    /// </summary>
    public class frmSimpleDialog : Form
    {
        #region ATTRIBUTES
        protected UltraButton cmdOK;
        protected UltraButton cmdCancel;
        private int _top = 16;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public frmSimpleDialog()
        {
            InitializeComponent();
        }

        #region Fields
        /// <summary>
        /// Adds <paramref name="control"/> under the fields before it, with the caption
        /// <paramref name="caption"/> on its left (none when null).
        /// </summary>
        protected T AddField<T>(string caption, T control, int height = 21) where T : Control
        {
            if (caption != null)
                Controls.Add(new Label { AutoSize = true, Location = new Point(16, _top + 4), Text = caption });
            control.Location = new Point(caption == null ? 16 : 150, _top);
            control.Size = new Size(caption == null ? 374 : 240, height);
            control.TabIndex = Controls.Count;
            Controls.Add(control);
            _top += height + 9;
            ClientSize = new Size(406, _top + 48);
            return control;
        }

        /// <summary>Checks the fields before OK closes the dialog; false keeps it open.</summary>
        protected virtual bool Accept()
        {
            return true;
        }
        #endregion

        #region Events
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (Accept())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>Keeps the buttons at the foot of the dialog.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (cmdOK == null) return;
            cmdCancel.Location = new Point(ClientSize.Width - cmdCancel.Width - 16, ClientSize.Height - cmdCancel.Height - 10);
            cmdOK.Location = new Point(cmdCancel.Left - cmdOK.Width - 8, cmdCancel.Top);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.cmdOK = new UltraButton();
            this.cmdCancel = new UltraButton();
            this.SuspendLayout();
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(88, 26);
            this.cmdOK.Text = AppResource.CMD_OK;
            this.cmdOK.TabIndex = 100;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(88, 26);
            this.cmdCancel.Text = AppResource.CMD_CANCEL;
            this.cmdCancel.TabIndex = 101;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(406, 120);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = GetType().Name;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
