// Stand-in for the grid and toolbar control suite, written for this program: the progress bar,
// a ProgressBar that keeps values inside its range.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    /// <summary>
    /// A progress bar; values outside Minimum..Maximum are held at the nearer end.
    /// </summary>
    public class UltraProgressBar : ProgressBar, ISupportInitialize
    {
        /// <summary>The position, held inside Minimum..Maximum.</summary>
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        /// <summary>Moves the position by an amount.</summary>
        public void IncrementValue(int p_Amount)
        {
            Value = Value + p_Amount;
        }

        /// <summary>Moves the position by Step.</summary>
        public new void PerformStep()
        {
            Value = Value + Step;
        }

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
        }
    }
}
