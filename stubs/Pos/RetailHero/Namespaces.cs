// Stand-in written for this program: the RetailHero POS library namespaces that the program imports
// without using a type of them. The POS library itself is not present; each namespace only has to
// exist for the program's `using` lines, so it holds one internal marker type.

namespace RetailHero.POS.Core.Shared
{
    internal static class NamespaceMarker { }
}

namespace RetailHero.POS.Core.Shared.Enumerations
{
    internal static class NamespaceMarker { }
}

namespace RetailHero.POS.Core.Shared.Helpers
{
    internal static class NamespaceMarker { }
}

namespace RetailHero.POS.Core.Shared.Utilities
{
    internal static class NamespaceMarker { }
}

namespace RetailHero.POS.Device.ReceiptPrinter
{
    internal static class NamespaceMarker { }
}

namespace RetailHero.POS.Receipt.Domain
{
    internal static class NamespaceMarker { }
}
