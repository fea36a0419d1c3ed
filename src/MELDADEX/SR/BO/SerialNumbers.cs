using System.Collections.Generic;
using MELDADEX.POP.BO;

namespace MELDADEX.SR.BO
{
    /// <summary>The serial numbers entered for an item, in the order they were entered.</summary>
    public class SerialNumbers : List<ItemSerial>
    {
    }
}
