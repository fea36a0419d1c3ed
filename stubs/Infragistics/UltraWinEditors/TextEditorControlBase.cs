// Stand-in for the grid and toolbar control suite, written for this program: the common part of
// the editors. An editor is a small container holding one Windows Forms control (a TextBox,
// ComboBox or DateTimePicker) with its editor buttons docked at the left and right edges.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// The common part of the editors: value, text, read-only state, appearance, editor buttons
    /// and the events of editing.
    /// </summary>
    [ToolboxItem(false)]
    public class TextEditorControlBase : UserControl, ISupportInitialize
    {
        #region Fields

        private Control _inner;
        private readonly EditorButtonsCollection _buttonsLeft;
        private readonly EditorButtonsCollection _buttonsRight;
        private Appearance _appearance;
        private bool _readOnly;
        private bool _initializing;
        private int _valueChanging;

        #endregion

        #region Events

        /// <summary>Raised when the value changes, by the user or by code.</summary>
        public event EventHandler ValueChanged;

        /// <summary>Raised when an editor button is clicked.</summary>
        public event EditorButtonEventHandler EditorButtonClick;

        /// <summary>Raised when the editor is about to lose the focus; Cancel keeps it.</summary>
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;

        /// <summary>Raised when the editor loses the focus after editing.</summary>
        public event EventHandler AfterExitEditMode;

        #endregion

        /// <summary>Creates the editor.</summary>
        public TextEditorControlBase()
        {
            _buttonsLeft = new EditorButtonsCollection(this);
            _buttonsRight = new EditorButtonsCollection(this);
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(100, 21);
        }

        #region Properties

        /// <summary>Buttons at the left edge.</summary>
        public EditorButtonsCollection ButtonsLeft { get { return _buttonsLeft; } }

        /// <summary>Buttons at the right edge.</summary>
        public EditorButtonsCollection ButtonsRight { get { return _buttonsRight; } }

        /// <summary>Colours of the editor.</summary>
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
                ApplyAppearance();
            }
        }

        /// <summary>When true the user cannot change the value.</summary>
        public virtual bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                OnReadOnlyChanged();
            }
        }

        /// <summary>Whether the editor may hold no value.</summary>
        public bool Nullable { get; set; } = true;

        /// <summary>Images for the editor buttons.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Display style (kept).</summary>
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        /// <summary>Border style (kept).</summary>
        public new UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>Where Tab moves (kept; always to the next control).</summary>
        public MaskedEditTabNavigation TabNavigation { get; set; }

        /// <summary>The editor's text.</summary>
        [Browsable(true)]
        public override string Text
        {
            get { return _inner != null ? _inner.Text : base.Text; }
            set
            {
                if (_inner != null)
                {
                    _inner.Text = value;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        /// <summary>Background colour of the edit area.</summary>
        public override Color BackColor
        {
            get { return _inner != null ? _inner.BackColor : base.BackColor; }
            set
            {
                if (_inner != null)
                {
                    _inner.BackColor = value;
                }
                else
                {
                    base.BackColor = value;
                }
            }
        }

        /// <summary>Sets the background colour of the edit area (as BackColor).</summary>
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>Text colour of the edit area.</summary>
        public override Color ForeColor
        {
            get { return _inner != null ? _inner.ForeColor : base.ForeColor; }
            set
            {
                if (_inner != null)
                {
                    _inner.ForeColor = value;
                }
                else
                {
                    base.ForeColor = value;
                }
            }
        }

        /// <summary>True when the editor or its edit area has the focus.</summary>
        public override bool Focused { get { return ContainsFocus; } }

        /// <summary>The Windows Forms control doing the editing.</summary>
        protected Control InnerControl { get { return _inner; } }

        /// <summary>True between BeginInit and EndInit.</summary>
        protected bool Initializing { get { return _initializing; } }

        #endregion

        #region ISupportInitialize

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
            _initializing = true;
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
            _initializing = false;
            OnEndInit();
        }

        /// <summary>Called when initialisation ends.</summary>
        protected virtual void OnEndInit()
        {
        }

        #endregion

        #region Inner control

        /// <summary>Puts the editing control in the editor and forwards its events.</summary>
        protected void SetInnerControl(Control p_Control)
        {
            _inner = p_Control;
            _inner.Dock = DockStyle.Fill;
            _inner.TabIndex = 0;
            _inner.KeyPress += (s, e) => OnKeyPress(e);
            _inner.KeyDown += (s, e) => OnKeyDown(e);
            _inner.KeyUp += (s, e) => OnKeyUp(e);
            _inner.Click += (s, e) => OnClick(e);
            _inner.DoubleClick += (s, e) => OnDoubleClick(e);
            _inner.MouseDown += (s, e) => OnMouseDown(e);
            _inner.MouseUp += (s, e) => OnMouseUp(e);
            _inner.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(_inner);
        }

        /// <summary>Called when ReadOnly changes.</summary>
        protected virtual void OnReadOnlyChanged()
        {
            TextBoxBase l_TextBox = _inner as TextBoxBase;
            if (l_TextBox != null)
            {
                l_TextBox.ReadOnly = _readOnly;
            }
        }

        /// <inheritdoc/>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (_inner != null && _inner.CanFocus)
            {
                _inner.Focus();
            }
        }

        /// <summary>
        /// Makes the editor the active control of its container, then selects its edit area, as
        /// Tab does. The edit area is selected only when the editor became active: where the
        /// control left refuses its value, Mono would validate it a second time selecting the
        /// edit area and keep it as this editor's active control, which a later focus on the
        /// editor cannot activate.
        /// </summary>
        protected override void Select(bool directed, bool forward)
        {
            base.Select(false, forward);
            IContainerControl l_Container = Parent != null ? Parent.GetContainerControl() : null;
            if (directed && (l_Container == null || l_Container.ActiveControl == this))
            {
                SelectNextControl(null, forward, true, true, false);
            }
        }

        /// <inheritdoc/>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (BeforeExitEditMode != null)
            {
                UltraWinGrid.BeforeExitEditModeEventArgs l_Args = new UltraWinGrid.BeforeExitEditModeEventArgs(false, false);
                BeforeExitEditMode(this, l_Args);
                if (l_Args.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            base.OnValidating(e);
        }

        /// <inheritdoc/>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Value

        /// <summary>Raises ValueChanged (once, also when a change causes another).</summary>
        protected void RaiseValueChanged()
        {
            if (_valueChanging > 0)
            {
                return;
            }
            _valueChanging++;
            try
            {
                OnValueChanged(EventArgs.Empty);
            }
            finally
            {
                _valueChanging--;
            }
        }

        /// <summary>Raises ValueChanged.</summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>True for null and DBNull.</summary>
        internal static bool IsEmpty(object p_Value)
        {
            return p_Value == null || p_Value is DBNull || (p_Value is string && ((string)p_Value).Length == 0);
        }

        #endregion

        #region Buttons and appearance

        /// <summary>Raises EditorButtonClick for a button of this editor.</summary>
        internal void RaiseEditorButtonClick(EditorButtonBase p_Button)
        {
            EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(p_Button));
        }

        /// <summary>Shows the editor buttons again after the collections changed.</summary>
        internal void RebuildButtons()
        {
            SuspendLayout();
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i].Tag is EditorButtonBase)
                {
                    Control l_Old = Controls[i];
                    Controls.RemoveAt(i);
                    l_Old.Dispose();
                }
            }
            AddButtons(_buttonsLeft, DockStyle.Left);
            AddButtons(_buttonsRight, DockStyle.Right);
            ResumeLayout();
        }

        private void AddButtons(EditorButtonsCollection p_Buttons, DockStyle p_Dock)
        {
            foreach (EditorButtonBase l_Button in p_Buttons.List)
            {
                EditorButtonBase l_Current = l_Button;
                ButtonBase l_Control = l_Button.CreateControl();
                l_Control.Tag = l_Button;
                l_Control.Dock = p_Dock;
                l_Control.Click += (s, e) => l_Current.PerformClick();
                l_Button.Changed += (s, e) => UpdateButton(l_Control, l_Current);
                UpdateButton(l_Control, l_Button);
                Controls.Add(l_Control);
            }
        }

        private void UpdateButton(ButtonBase p_Control, EditorButtonBase p_Button)
        {
            if (p_Control.IsDisposed)
            {
                return;
            }
            p_Control.Visible = p_Button.Visible;
            p_Control.Enabled = p_Button.Enabled;
            Image l_Image = p_Button.AppearanceOrNull != null ? p_Button.AppearanceOrNull.GetImage(ImageList) : null;
            p_Control.Image = l_Image;
            p_Control.Text = l_Image == null ? (p_Button.Text ?? (p_Button is StateEditorButton ? string.Empty : "...")) : string.Empty;
            CheckBox l_Check = p_Control as CheckBox;
            StateEditorButton l_State = p_Button as StateEditorButton;
            if (l_Check != null && l_State != null)
            {
                l_Check.AutoCheck = false;
                l_Check.CheckState = l_State.CheckState;
            }
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            ApplyAppearance();
        }

        /// <summary>Puts the appearance's colours, font and text alignment on the edit area.</summary>
        protected virtual void ApplyAppearance()
        {
            if (_appearance != null && _inner != null)
            {
                _appearance.ApplyTo(_inner);
                TextBox l_TextBox = _inner as TextBox;
                if (l_TextBox != null && _appearance.TextHAlign != HAlign.Default)
                {
                    l_TextBox.TextAlign = _appearance.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : _appearance.TextHAlign == HAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
                }
            }
        }

        #endregion
    }
}
