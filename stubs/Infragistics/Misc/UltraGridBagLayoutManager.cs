// Stand-in for the grid/control suite, written for this program: the grid-bag layout manager.
// It lays the controls of its container out in rows and columns by their constraints,
// preferred sizes and weights, whenever the container lays out.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Lays out the controls of a container by grid-bag constraints.
    /// </summary>
    public class UltraGridBagLayoutManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, GridBagConstraint> _constraints = new Dictionary<Control, GridBagConstraint>();
        private readonly Dictionary<Control, Size> _preferredSizes = new Dictionary<Control, Size>();
        private Control _container;
        private bool _initializing;

        /// <summary>Creates the manager in a container.</summary>
        public UltraGridBagLayoutManager(IContainer p_Container)
        {
            p_Container?.Add(this);
        }

        /// <summary>The control whose children are laid out.</summary>
        public Control ContainerControl
        {
            get { return _container; }
            set
            {
                if (_container != null)
                {
                    _container.Layout -= Container_Layout;
                }
                _container = value;
                if (_container != null)
                {
                    _container.Layout += Container_Layout;
                    PerformLayout();
                }
            }
        }

        /// <summary>Sets a control's constraint.</summary>
        public void SetGridBagConstraint(Control p_Control, GridBagConstraint p_Constraint)
        {
            _constraints[p_Control] = p_Constraint;
            if (!_preferredSizes.ContainsKey(p_Control))
            {
                _preferredSizes[p_Control] = p_Control.Size;
            }
        }

        /// <summary>Sets a control's preferred size.</summary>
        public void SetPreferredSize(Control p_Control, Size p_Size)
        {
            _preferredSizes[p_Control] = p_Size;
        }

        /// <summary>Starts initialization: no layout until EndInit.</summary>
        public void BeginInit()
        {
            _initializing = true;
        }

        /// <summary>Ends initialization and lays out.</summary>
        public void EndInit()
        {
            _initializing = false;
            PerformLayout();
        }

        private void Container_Layout(object sender, LayoutEventArgs e)
        {
            PerformLayout();
        }

        /// <summary>Places every constrained child of the container.</summary>
        private void PerformLayout()
        {
            if (_initializing || _container == null)
            {
                return;
            }
            List<Control> l_Controls = new List<Control>();
            foreach (Control l_Control in _container.Controls)
            {
                if (_constraints.ContainsKey(l_Control) && l_Control.Visible | !_container.Visible)
                {
                    l_Controls.Add(l_Control);
                }
            }
            if (l_Controls.Count == 0)
            {
                return;
            }
            int l_Cols = 0, l_Rows = 0;
            foreach (Control l_Control in l_Controls)
            {
                GridBagConstraint l_C = _constraints[l_Control];
                l_Cols = Math.Max(l_Cols, Math.Max(0, l_C.OriginX) + Math.Max(1, l_C.SpanX));
                l_Rows = Math.Max(l_Rows, Math.Max(0, l_C.OriginY) + Math.Max(1, l_C.SpanY));
            }
            int[] l_Widths = new int[l_Cols], l_Heights = new int[l_Rows];
            float[] l_WeightX = new float[l_Cols], l_WeightY = new float[l_Rows];
            foreach (Control l_Control in l_Controls)
            {
                GridBagConstraint l_C = _constraints[l_Control];
                Size l_Pref = _preferredSizes[l_Control];
                int l_X = Math.Max(0, l_C.OriginX), l_Y = Math.Max(0, l_C.OriginY);
                int l_SpanX = Math.Max(1, l_C.SpanX), l_SpanY = Math.Max(1, l_C.SpanY);
                Spread(l_Widths, l_WeightX, l_X, l_SpanX, l_Pref.Width + l_C.Insets.Left + l_C.Insets.Right, l_C.WeightX);
                Spread(l_Heights, l_WeightY, l_Y, l_SpanY, l_Pref.Height + l_C.Insets.Top + l_C.Insets.Bottom, l_C.WeightY);
            }
            Rectangle l_Area = _container.DisplayRectangle;
            Grow(l_Widths, l_WeightX, l_Area.Width);
            Grow(l_Heights, l_WeightY, l_Area.Height);
            foreach (Control l_Control in l_Controls)
            {
                GridBagConstraint l_C = _constraints[l_Control];
                Size l_Pref = _preferredSizes[l_Control];
                int l_X = Math.Max(0, l_C.OriginX), l_Y = Math.Max(0, l_C.OriginY);
                Rectangle l_Cell = new Rectangle(
                    l_Area.X + Sum(l_Widths, 0, l_X), l_Area.Y + Sum(l_Heights, 0, l_Y),
                    Sum(l_Widths, l_X, Math.Max(1, l_C.SpanX)), Sum(l_Heights, l_Y, Math.Max(1, l_C.SpanY)));
                l_Cell = new Rectangle(l_Cell.X + l_C.Insets.Left, l_Cell.Y + l_C.Insets.Top,
                    Math.Max(0, l_Cell.Width - l_C.Insets.Left - l_C.Insets.Right), Math.Max(0, l_Cell.Height - l_C.Insets.Top - l_C.Insets.Bottom));
                bool l_FillX = l_C.Fill == FillType.Both || l_C.Fill == FillType.Horizontal;
                bool l_FillY = l_C.Fill == FillType.Both || l_C.Fill == FillType.Vertical;
                int l_W = l_FillX ? l_Cell.Width : Math.Min(l_Pref.Width, l_Cell.Width);
                int l_H = l_FillY ? l_Cell.Height : Math.Min(l_Pref.Height, l_Cell.Height);
                string l_Anchor = l_C.Anchor.ToString();
                int l_Left = l_Anchor.EndsWith("West") ? l_Cell.X : l_Anchor.EndsWith("East") ? l_Cell.Right - l_W : l_Cell.X + (l_Cell.Width - l_W) / 2;
                int l_Top = l_Anchor.StartsWith("North") ? l_Cell.Y : l_Anchor.StartsWith("South") ? l_Cell.Bottom - l_H : l_Cell.Y + (l_Cell.Height - l_H) / 2;
                l_Control.Bounds = new Rectangle(l_Left, l_Top, l_W, l_H);
            }
        }

        private static void Spread(int[] p_Sizes, float[] p_Weights, int p_Start, int p_Span, int p_Need, float p_Weight)
        {
            int l_Have = Sum(p_Sizes, p_Start, p_Span);
            if (l_Have < p_Need)
            {
                int l_Each = (p_Need - l_Have + p_Span - 1) / p_Span;
                for (int l_I = p_Start; l_I < p_Start + p_Span; l_I++)
                {
                    p_Sizes[l_I] += l_Each;
                }
            }
            for (int l_I = p_Start; l_I < p_Start + p_Span; l_I++)
            {
                p_Weights[l_I] = Math.Max(p_Weights[l_I], p_Weight / p_Span);
            }
        }

        private static void Grow(int[] p_Sizes, float[] p_Weights, int p_Total)
        {
            int l_Extra = p_Total - Sum(p_Sizes, 0, p_Sizes.Length);
            float l_Weight = 0;
            foreach (float l_W in p_Weights)
            {
                l_Weight += l_W;
            }
            if (l_Extra == 0 || l_Weight <= 0)
            {
                return;
            }
            int l_Given = 0, l_Last = -1;
            for (int l_I = 0; l_I < p_Sizes.Length; l_I++)
            {
                int l_Share = (int)(l_Extra * p_Weights[l_I] / l_Weight);
                p_Sizes[l_I] = Math.Max(0, p_Sizes[l_I] + l_Share);
                l_Given += l_Share;
                if (p_Weights[l_I] > 0)
                {
                    l_Last = l_I;
                }
            }
            if (l_Last >= 0)
            {
                // the rounding remainder goes to the last weighted column or row
                p_Sizes[l_Last] = Math.Max(0, p_Sizes[l_Last] + l_Extra - l_Given);
            }
        }

        private static int Sum(int[] p_Sizes, int p_Start, int p_Count)
        {
            int l_Sum = 0;
            for (int l_I = p_Start; l_I < p_Start + p_Count && l_I < p_Sizes.Length; l_I++)
            {
                l_Sum += p_Sizes[l_I];
            }
            return l_Sum;
        }
    }
}
