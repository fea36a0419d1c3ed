// Stand-in for the grid and toolbar control suite, written for this program: the option set, a
// panel of radio buttons, one per item of its value list.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A group of radio buttons; Value is the data value of the checked item.
    /// </summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        #region Fields

        private ValueList _valueList;
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private int _checkedIndex = -1;
        private Point _itemOrigin = new Point(0, 0);
        private int _itemSpacingHorizontal;
        private int _itemSpacingVertical;
        private bool _updating;

        #endregion

        /// <summary>Raised when the checked item changes.</summary>
        public event EventHandler ValueChanged;

        /// <summary>Creates the option set.</summary>
        public UltraOptionSet()
        {
            ValueList = new ValueList();
        }

        #region Properties

        /// <summary>The value list whose items are shown.</summary>
        public ValueList ValueList
        {
            get { return _valueList; }
            set
            {
                if (_valueList != null)
                {
                    _valueList.Changed -= ValueList_Changed;
                }
                _valueList = value ?? new ValueList();
                _valueList.Changed += ValueList_Changed;
                RebuildButtons();
            }
        }

        /// <summary>The items.</summary>
        public ValueListItemsCollection Items { get { return _valueList.ValueListItems; } }

        /// <summary>Index of the checked item; -1 when none.</summary>
        public int CheckedIndex
        {
            get { return _checkedIndex < Items.Count ? _checkedIndex : -1; }
            set
            {
                int l_New = value >= 0 && value < Items.Count ? value : -1;
                if (l_New == _checkedIndex)
                {
                    return;
                }
                _checkedIndex = l_New;
                ShowChecked();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The checked item, or null.</summary>
        public ValueListItem CheckedItem
        {
            get { return CheckedIndex >= 0 ? Items[CheckedIndex] : null; }
            set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        /// <summary>The data value of the checked item, or null.</summary>
        public object Value
        {
            get { return CheckedItem != null ? CheckedItem.DataValue : null; }
            set
            {
                ValueListItem l_Item = _valueList.FindByDataValue(value);
                CheckedIndex = l_Item == null ? -1 : Items.IndexOf(l_Item);
            }
        }

        /// <summary>Border style (kept).</summary>
        public new UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>Sets the background colour (as BackColor).</summary>
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>Appearance of the items' text.</summary>
        public Appearance ItemAppearance { get; set; }

        /// <summary>Position of the first item.</summary>
        public Point ItemOrigin { get { return _itemOrigin; } set { _itemOrigin = value; PerformLayout(); } }

        /// <summary>Space between columns of items.</summary>
        public int ItemSpacingHorizontal { get { return _itemSpacingHorizontal; } set { _itemSpacingHorizontal = value; PerformLayout(); } }

        /// <summary>Space between items in a column.</summary>
        public int ItemSpacingVertical { get { return _itemSpacingVertical; } set { _itemSpacingVertical = value; PerformLayout(); } }

        /// <summary>Space between a radio circle and its text (kept).</summary>
        public int TextIndentation { get; set; }

        #endregion

        #region ISupportInitialize

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
            RebuildButtons();
        }

        #endregion

        #region Buttons

        private void ValueList_Changed(object sender, EventArgs e)
        {
            RebuildButtons();
        }

        private void RebuildButtons()
        {
            SuspendLayout();
            foreach (RadioButton l_Old in _buttons)
            {
                Controls.Remove(l_Old);
                l_Old.Dispose();
            }
            _buttons.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                int l_Index = i;
                RadioButton l_Button = new RadioButton { AutoSize = true, AutoCheck = false, Tag = Items[i], TabStop = i == 0 };
                l_Button.Click += (s, e) => { if (Enabled) CheckedIndex = l_Index; };
                _buttons.Add(l_Button);
                Controls.Add(l_Button);
            }
            // The checked position outlives a refill of the items (CheckedIndex checks the range).
            ShowChecked();
            ResumeLayout(true);
        }

        private void ShowChecked()
        {
            _updating = true;
            for (int i = 0; i < _buttons.Count; i++)
            {
                _buttons[i].Checked = i == _checkedIndex;
            }
            _updating = false;
        }

        /// <inheritdoc/>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_updating)
            {
                return;
            }
            int l_X = _itemOrigin.X;
            int l_Y = _itemOrigin.Y;
            int l_ColumnWidth = 0;
            foreach (RadioButton l_Button in _buttons)
            {
                ValueListItem l_Item = (ValueListItem)l_Button.Tag;
                if (l_Button.Text != l_Item.DisplayText)
                {
                    l_Button.Text = l_Item.DisplayText;
                }
                if (ItemAppearance != null)
                {
                    ItemAppearance.ApplyTo(l_Button);
                }
                Size l_Size = l_Button.PreferredSize;
                if (l_Y > _itemOrigin.Y && l_Y + l_Size.Height > ClientSize.Height)
                {
                    l_X += l_ColumnWidth + _itemSpacingHorizontal;
                    l_Y = _itemOrigin.Y;
                    l_ColumnWidth = 0;
                }
                // Mono's AutoSize keeps a radio button's default size, wider than a short text
                l_Button.Bounds = new Rectangle(new Point(l_X, l_Y), l_Size);
                l_Y += l_Size.Height + _itemSpacingVertical;
                l_ColumnWidth = Math.Max(l_ColumnWidth, l_Size.Width);
            }
        }

        #endregion
    }
}
