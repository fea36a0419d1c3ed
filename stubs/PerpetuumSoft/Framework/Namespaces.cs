// Stand-in written for this program: report-engine namespaces that the program imports without
// using a type of them. The engine is not present; each namespace only has to exist for the
// program's `using` lines, so it holds one internal marker type.

namespace PerpetuumSoft
{
    internal static class NamespaceMarker { }
}

namespace PerpetuumSoft.Framework.Licensing
{
    internal static class NamespaceMarker { }
}

namespace PerpetuumSoft.Framework.Logging
{
    internal static class NamespaceMarker { }
}

namespace PerpetuumSoft.Reporting
{
    internal static class NamespaceMarker { }
}

namespace PerpetuumSoft.Reporting.Chart.DOM
{
    internal static class NamespaceMarker { }
}
