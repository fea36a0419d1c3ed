/*
 * Edits one manager role. Init must run before a record opens, since it builds the tree of groups
 * and rights whose order fixes each right's bit. InitRecord loads or creates the role through
 * UserRoles and turns a New opened on an existing role into a copy; InitRecordControl fills the
 * text boxes and checks each right from its bit. SaveRecord packs the checks back into Privileges,
 * validates and saves. While controls are filled by code, _loading stops change tracking, so
 * HasChanges reflects only the user's edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using CommonEvents = MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of a manager user role (table MELDADEX_ApplicationRole, PrivilegesType 0): its code,
    /// name and the manager rights it grants, checked in a tree grouped as the menus are. The
    /// rights are kept in the role's Privileges as bits: bit n is the n-th right of the tree,
    /// counting the rights under the groups in order.
    /// </summary>
    public class frmPrivilegesEditor : frmBaseCard
    {
        #region ATTRIBUTES
        /// <summary>
        /// The PrivilegesType given to every role opened as New or saved here.
        /// </summary>
        private const int MGR_PRIVILEGES = 0;
        private UserRoles BO = new UserRoles();
        private borUserRoles _borUserRoles = new borUserRoles();
        /// <summary>
        /// Stays 0 for a new role until it is saved.
        /// </summary>
        private int _RecordID;
        private bool _changed;
        private bool _loading;
        /// <summary>
        /// True only for New with no source role; such a role takes its checks from _newRoleRights,
        /// not from its bits.
        /// </summary>
        private bool _blankNew;
        private string _title = string.Empty;
        private List<ManagerRight> _rights = new List<ManagerRight>();
        /// <summary>
        /// Right keys, matched against the node names, checked on a blank new role; null means
        /// none.
        /// </summary>
        private ICollection<string> _newRoleRights;
        private UltraLabel lblCode;
        private UltraLabel lblName;
        private UltraTextEditor txtCode;
        private UltraTextEditor txtName;
        private TreeView tvRights;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public frmPrivilegesEditor()
        {
            InitializeComponent();
            FormName = GetType().Assembly.GetName().Name + "." + Name;
        }

        #region PROPERTIES
        public override int RecordID
        {
            get { return _RecordID; }
        }

        public override int ParentRecordID
        {
            get { return _RecordID; }
        }

        protected override string GetManagerRightKey
        {
            get { return ManagerRights.Setup.PeopleAndSecurity.Manager_User_Roles; }
        }

        protected override bool HasChanges
        {
            get { return _changed; }
        }

        /// <summary>The roles of the card.</summary>
        public UserRoles CBO
        {
            get { return BO; }
        }
        #endregion

        #region Init
        /// <summary>
        /// Sets the rights the card offers (<paramref name="rights"/>, groups with their rights),
        /// the rights a new blank role starts with (<paramref name="newRoleRights"/>, none when
        /// null) and the card's title.
        /// </summary>
        public void Init(List<ManagerRight> rights, ICollection<string> newRoleRights, string title)
        {
            // Null rights give an empty tree, so no bit is read and a role saved from it gets
            // Privileges 0.
            _rights = rights ?? new List<ManagerRight>();
            _newRoleRights = newRoleRights;
            _title = title ?? string.Empty;
            Text = _title;

            tvRights.BeginUpdate();
            tvRights.Nodes.Clear();
            foreach (ManagerRight l_Group in _rights)
            {
                // Group nodes carry no bit; each child node is named by its right's Key, the value
                // _newRoleRights is matched against.
                TreeNode l_Node = tvRights.Nodes.Add(l_Group.Key, l_Group.Caption);
                foreach (ManagerRight l_Right in l_Group.Children)
                    l_Node.Nodes.Add(l_Right.Key, l_Right.Caption).Tag = l_Right;
                l_Node.Expand();
            }
            tvRights.EndUpdate();
        }

        /// <summary>The rights of the tree that have a bit: those under the groups, in order.</summary>
        private IEnumerable<TreeNode> RightNodes()
        {
            // Groups in tree order, each group's rights in order: groups A with 2 rights and B
            // with 3 give A bits 0-1 and B bits 2-4. Reordering the tree moves rights onto other
            // bits of stored roles, and a long holds 64 positions.
            return tvRights.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>());
        }
        #endregion

        #region Card
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // ID 0 starts a blank record, any other ID loads that role; if either fails the card
            // does not open.
            bool l_Loaded = ID == 0 ? BO.InitRec() : BO.Load(ID);
            if (!l_Loaded)
                return false;
            _borUserRoles = BO.current;
            // New with an ID not 0 is a copy of the loaded role, so its bits are kept.
            _blankNew = action == CardFormAction.New && ID == 0;
            if (action == CardFormAction.New)
            {
                // A new role opened on an existing one is a copy: it keeps the rights and the
                // name, but not the ID nor the code.
                _borUserRoles.ID = 0;
                _borUserRoles.Code = string.Empty;
                _borUserRoles.PrivilegesType = MGR_PRIVILEGES;
                Text = _title + " : " + AppResource.TXT_NEW;
            }
            else
                Text = _title + " : " + _borUserRoles.Code + " - " + _borUserRoles.Name;
            // 0 when the card is New.
            _RecordID = _borUserRoles.ID;

            // The base result is not read; InitRecordControl runs after the base call and reads
            // ReadOnly at that point.
            base.InitRecord(action, ID);
            InitRecordControl();
            return true;
        }

        protected override void InitRecordControl()
        {
            // While set, TextChanged and AfterCheck raised by the filling neither mark changes nor
            // spread group checks; finally clears it even on an exception.
            _loading = true;
            try
            {
                txtCode.Text = _borUserRoles.Code;
                txtName.Text = _borUserRoles.Name;
                long l_Bits = _borUserRoles.PrivilegesOptions.Privileges;
                int l_Bit = 0;
                foreach (TreeNode l_Node in RightNodes())
                {
                    l_Node.Checked = _blankNew
                        ? _newRoleRights != null && _newRoleRights.Contains(l_Node.Name)
                        : (l_Bits & (1L << l_Bit)) != 0;
                    l_Bit++;
                }
                foreach (TreeNode l_Group in tvRights.Nodes)
                    l_Group.Checked = l_Group.Nodes.Count > 0 && l_Group.Nodes.Cast<TreeNode>().All(n => n.Checked);
                txtCode.Enabled = txtName.Enabled = tvRights.Enabled = !ReadOnly;
            }
            finally
            {
                _loading = false;
            }
            // Cleared after filling, so a card just opened has no changes.
            _changed = false;
        }

        /// <summary>The role as the controls show it.</summary>
        private borUserRoles GetDetails()
        {
            // Trimmed values are stored, so "  AB " saves as "AB".
            _borUserRoles.Code = txtCode.Text.Trim();
            _borUserRoles.Name = txtName.Text.Trim();
            _borUserRoles.PrivilegesType = MGR_PRIVILEGES;
            long l_Bits = 0;
            int l_Bit = 0;
            // The same walk as InitRecordControl, so a bit written here is read back for the same
            // right; checks on the first and third rights give 1 + 4 = 5.
            foreach (TreeNode l_Node in RightNodes())
            {
                if (l_Node.Checked)
                    l_Bits |= 1L << l_Bit;
                l_Bit++;
            }
            _borUserRoles.PrivilegesOptions.Privileges = l_Bits;
            return _borUserRoles;
        }

        private void borUserRoles_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            // Status 0 sends the focus to the code, 1 to the name; any other status leaves it.
            if (e.CustomStatus == 0)
                txtCode.Focus();
            else if (e.CustomStatus == 1)
                txtName.Focus();
        }

        protected override bool SaveRecord(int action)
        {
            // A read-only card saves nothing and reports failure.
            if (ReadOnly)
                return false;
            borUserRoles l_Details = GetDetails();
            // The handler is attached before Validate so its messages reach the user and move the
            // focus.
            l_Details.ValidationResult = new CommonEvents.ValidatonResultHandler(borUserRoles_ValidationResult);
            if (!l_Details.Validate())
                return false;
            BO.Save(l_Details);
            // Takes the ID BO.current holds after saving, which replaces 0 for a new role.
            _RecordID = BO.current.ID;
            _changed = false;
            Text = _title + " : " + l_Details.Code + " - " + l_Details.Name;
            return true;
        }
        #endregion

        #region Events
        private void Field_Changed(object sender, EventArgs e)
        {
            if (!_loading)
                _changed = true;
        }

        /// <summary>A group checks or clears all its rights.</summary>
        private void tvRights_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_loading)
                return;
            _changed = true;
            // Checks set by code arrive with TreeViewAction.Unknown, so the child checks set below
            // stop here instead of spreading again; a right with no children stops too.
            if (e.Action == TreeViewAction.Unknown || e.Node.Nodes.Count == 0)
                return;
            foreach (TreeNode l_Child in e.Node.Nodes)
                l_Child.Checked = e.Node.Checked;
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
            this.lblCode = new UltraLabel();
            this.lblName = new UltraLabel();
            this.txtCode = new UltraTextEditor();
            this.txtName = new UltraTextEditor();
            this.tvRights = new TreeView();
            this.SuspendLayout();
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(23, 154);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = AppResource.REC_USER_CODE + ":";
            this.txtCode.Location = new System.Drawing.Point(129, 150);
            this.txtCode.MaxLength = 17;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(160, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextChanged += new EventHandler(this.Field_Changed);
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(23, 184);
            this.lblName.Name = "lblName";
            this.lblName.Text = AppResource.LBL_NAME + ":";
            this.txtName.Location = new System.Drawing.Point(129, 180);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new EventHandler(this.Field_Changed);
            this.tvRights.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvRights.CheckBoxes = true;
            this.tvRights.Location = new System.Drawing.Point(23, 212);
            this.tvRights.Name = "tvRights";
            this.tvRights.Size = new System.Drawing.Size(406, 300);
            this.tvRights.TabIndex = 2;
            this.tvRights.AfterCheck += new TreeViewEventHandler(this.tvRights_AfterCheck);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 528);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.tvRights);
            this.Name = "frmPrivilegesEditor";
            this.Text = AppResource.LBL_MANAGER_USER_ROLES;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
