// Stand-in written for this program: the button with vertical text of the receipt library
// (Receipt.Shared.Contracts), built on a Windows Forms Button that paints its text turned by 90°.
using System.Drawing;
using System.Windows.Forms;

namespace Receipt.Shared.Contracts
{
    /// <summary>
    /// A button whose caption reads from bottom to top.
    /// </summary>
    public class VerticalButton : Button
    {
        #region Variable declarations
        private string _verticalText = string.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// The caption drawn vertically.
        /// </summary>
        public string VerticalText
        {
            get { return _verticalText; }
            set
            {
                _verticalText = value ?? string.Empty;
                Invalidate();
            }
        }
        #endregion

        #region Methods
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (_verticalText.Length == 0) return;

            Graphics l_Graphics = pevent.Graphics;
            SizeF l_Size = l_Graphics.MeasureString(_verticalText, Font);
            var l_State = l_Graphics.Save();
            l_Graphics.TranslateTransform(Width / 2f, Height / 2f);
            l_Graphics.RotateTransform(-90f);
            using (Brush l_Brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                l_Graphics.DrawString(_verticalText, Font, l_Brush, -l_Size.Width / 2f, -l_Size.Height / 2f);
            }
            l_Graphics.Restore(l_State);
        }
        #endregion
    }
}
