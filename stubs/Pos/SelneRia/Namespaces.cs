// Stand-in written for this program: the SelneRia POS library namespaces that the program imports
// without using a type of them (and PosDatabase, the POS library's database setting). The POS
// library itself is not present; each namespace only has to exist for the program's `using` lines,
// so it holds one internal marker type.

namespace SelneRia.Data.QueryFactory
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.BO.Providers
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Common.Core
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Core
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Core.Shared
{
    /// <summary>
    /// The store database the POS library reads (tenders, POS profiles). The host program sets
    /// the connection string at start; while it is empty the library reads nothing.
    /// </summary>
    public static class PosDatabase
    {
        /// <summary>Connection string of the store database.</summary>
        public static string ConnectionString { get; set; }
    }
}

namespace SelneRia.POS.Core.Shared.Contracts
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Core.Shared.Service.Logging
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Core.Shared.Utilities
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Device
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Device.ReceiptPrinter
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Device.ReceiptPrinter.Contracts
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Device.ReceiptPrinter.ReceiptPrintConfig
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Device.ReceiptPrinter.Tender
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Receipt.Contracts
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Receipt.ReceiptDesign
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Receipt.TemplateConfig
{
    internal static class NamespaceMarker { }
}

namespace SelneRia.POS.Receipt.TemplateRecords
{
    internal static class NamespaceMarker { }
}
