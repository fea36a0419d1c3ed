// Stand-in for the grid and toolbar control suite, written for this program: the buttons an
// editor shows at its left or right edge. A plain button raises the editor's EditorButtonClick;
// a state button toggles and raises its own AfterCheckStateChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// What every editor button has: a key, visibility, enabled state and an appearance.
    /// </summary>
    public abstract class EditorButtonBase
    {
        private bool _visible = true;
        private bool _enabled = true;
        private Appearance _appearance;
        private string _text;

        internal event EventHandler Changed;

        /// <summary>The key the forms find the button by.</summary>
        public string Key { get; set; }

        /// <summary>Any value the form keeps with the button.</summary>
        public object Tag { get; set; }

        /// <summary>Name for accessibility tools.</summary>
        public string AccessibleName { get; set; }

        /// <summary>Shown or not.</summary>
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }

        /// <summary>Clickable or not.</summary>
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }

        /// <summary>Text shown on the button (when there is no image).</summary>
        public string Text { get { return _text; } set { _text = value; OnChanged(); } }

        /// <summary>Button style (kept).</summary>
        public UIElementButtonStyle ButtonStyle { get; set; }

        /// <summary>Colours and image of the button.</summary>
        public Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                {
                    Appearance = new Appearance();
                }
                return _appearance;
            }
            set
            {
                if (_appearance != null)
                {
                    _appearance.Changed -= Appearance_Changed;
                }
                _appearance = value;
                if (_appearance != null)
                {
                    _appearance.Changed += Appearance_Changed;
                }
                OnChanged();
            }
        }

        /// <summary>The editor the button belongs to.</summary>
        internal TextEditorControlBase Owner { get; set; }

        /// <summary>Makes the Windows Forms button that shows this one.</summary>
        internal virtual ButtonBase CreateControl()
        {
            return new Button { Width = 20, FlatStyle = FlatStyle.System, TabStop = false };
        }

        /// <summary>Called when the shown button is clicked.</summary>
        internal virtual void PerformClick()
        {
            if (Owner != null)
            {
                Owner.RaiseEditorButtonClick(this);
            }
        }

        internal Appearance AppearanceOrNull { get { return _appearance; } }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            OnChanged();
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A push button in an editor; clicking it raises the editor's EditorButtonClick.
    /// </summary>
    public class EditorButton : EditorButtonBase
    {
        /// <summary>Creates a button without a key.</summary>
        public EditorButton()
        {
        }

        /// <summary>Creates a button with a key.</summary>
        public EditorButton(string p_Key)
        {
            Key = p_Key;
        }
    }

    /// <summary>
    /// A check button in an editor; clicking it toggles Checked and raises AfterCheckStateChanged.
    /// </summary>
    public class StateEditorButton : EditorButtonBase
    {
        private CheckState _checkState = CheckState.Unchecked;

        /// <summary>Raised after the check state changed.</summary>
        public event EditorButtonEventHandler AfterCheckStateChanged;

        /// <summary>Creates a state button without a key.</summary>
        public StateEditorButton()
        {
        }

        /// <summary>Creates a state button with a key.</summary>
        public StateEditorButton(string p_Key)
        {
            Key = p_Key;
        }

        /// <summary>Checked or not.</summary>
        public bool Checked
        {
            get { return _checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>The check state.</summary>
        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value)
                {
                    return;
                }
                _checkState = value;
                OnChanged();
                AfterCheckStateChanged?.Invoke(Owner, new EditorButtonEventArgs(this));
            }
        }

        internal override ButtonBase CreateControl()
        {
            return new CheckBox { Width = 20, AutoSize = false, CheckAlign = System.Drawing.ContentAlignment.MiddleCenter, TabStop = false };
        }

        internal override void PerformClick()
        {
            Checked = !Checked;
        }
    }

    /// <summary>
    /// The buttons at one edge of an editor.
    /// </summary>
    public class EditorButtonsCollection : IEnumerable
    {
        private readonly List<EditorButtonBase> _list = new List<EditorButtonBase>();
        private readonly TextEditorControlBase _owner;

        internal EditorButtonsCollection(TextEditorControlBase p_Owner)
        {
            _owner = p_Owner;
        }

        /// <summary>The number of buttons.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The button at an index.</summary>
        public EditorButtonBase this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The button with a key, or null.</summary>
        public EditorButtonBase this[string p_Key]
        {
            get { return _list.Find(b => string.Equals(b.Key, p_Key, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>Adds a button.</summary>
        public int Add(EditorButtonBase p_Button)
        {
            p_Button.Owner = _owner;
            _list.Add(p_Button);
            _owner.RebuildButtons();
            return _list.Count - 1;
        }

        /// <summary>Adds buttons.</summary>
        public void AddRange(EditorButtonBase[] p_Buttons)
        {
            foreach (EditorButtonBase l_Button in p_Buttons)
            {
                Add(l_Button);
            }
        }

        /// <summary>Removes every button.</summary>
        public void Clear()
        {
            _list.Clear();
            _owner.RebuildButtons();
        }

        /// <summary>Enumerates the buttons.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<EditorButtonBase> List { get { return _list; } }
    }

    /// <summary>
    /// The button an editor-button event is about.
    /// </summary>
    public class EditorButtonEventArgs : EventArgs
    {
        /// <summary>Creates the arguments for a button.</summary>
        public EditorButtonEventArgs(EditorButtonBase p_Button)
        {
            Button = p_Button;
        }

        /// <summary>The button clicked or toggled.</summary>
        public EditorButtonBase Button { get; private set; }
    }

    /// <summary>Handles an editor-button event.</summary>
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
}
