// Stand-in for the grid and toolbar control suite, written for this program: the keys a
// dropped-down list (of a combo editor, a grid cell or a toolbar combo) takes for itself.
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// A dropped-down list takes its own Escape and Return before its window sees them (a
    /// window that closes on Escape, or previews the keys, would close with the list); the
    /// arrows are the list's input keys already.
    /// </summary>
    internal static class DropDownKeys
    {
        /// <summary>
        /// Closes the dropped-down list the key was sent to on Escape or Return (the item chosen
        /// with the arrows stays chosen); true when it did.
        /// </summary>
        internal static bool CloseList(ref Message p_Msg, Keys p_Key)
        {
            ComboBox l_List = Control.FromHandle(p_Msg.HWnd) as ComboBox;
            if ((p_Key != Keys.Escape && p_Key != Keys.Return) || l_List == null || !l_List.DroppedDown)
            {
                return false;
            }
            l_List.DroppedDown = false;
            return true;
        }
    }
}
