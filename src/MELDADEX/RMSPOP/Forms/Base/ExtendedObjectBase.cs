using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// The extended properties of a card's record (the item card's item model): values beside
    /// the record that the card shows in a property grid (rows PropertyName/Value). The card
    /// formats that grid through <see cref="FormatExtendedGrid"/> and saves the values with
    /// <see cref="Save"/> after the record.
    /// </summary>
    public class ExtendedObjectBase : INotifyPropertyChanged
    {
        /// <summary>Raised when the card formats the property grid.</summary>
        public event Action<UltraGrid> FormatExtendedGrid;

        /// <summary>Raised when a property changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The property grid the card shows the values in (null when none).</summary>
        public UltraGrid Grid { get; set; }

        /// <summary>Lets the card's handler format the property grid.</summary>
        public void Format()
        {
            Action<UltraGrid> l_Handler = FormatExtendedGrid;
            if (l_Handler != null && Grid != null)
                l_Handler(Grid);
        }

        /// <summary>Writes the values; the model of the record saves them.</summary>
        public virtual void Save()
        {
        }

        /// <summary>Tells the card a property changed.</summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler l_Handler = PropertyChanged;
            if (l_Handler != null)
                l_Handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
