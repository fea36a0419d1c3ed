// Stand-in for the grid and toolbar control suite, written for this program: the check editor,
// a CheckBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A check box; CheckedValueChanged is raised with CheckedChanged.
    /// </summary>
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private Appearance _appearance;

        /// <summary>Raised when the checked value changes.</summary>
        public event EventHandler CheckedValueChanged;

        /// <summary>Creates the editor.</summary>
        public UltraCheckEditor()
        {
        }

        /// <summary>Colours and font of the editor.</summary>
        public new Appearance Appearance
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
                    _appearance.ApplyTo(this);
                }
            }
        }

        /// <summary>Sets the background colour (as BackColor).</summary>
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
        }

        /// <inheritdoc/>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckedValueChanged?.Invoke(this, e);
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            _appearance.ApplyTo(this);
        }
    }
}
