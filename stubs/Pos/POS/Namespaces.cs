// Stand-in written for this program: a POS library namespace that the program imports without using a
// type of it. The POS library itself is not present; the namespace only has to exist for the program's
// `using` line, so it holds one internal marker type.

namespace POS.Core.Shared.AppEventArgs
{
    internal static class NamespaceMarker { }
}
