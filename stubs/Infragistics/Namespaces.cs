// Stand-in for the control suite, written for this program: namespaces the program imports with `using`
// but takes no type from. A namespace of a referenced library exists only through a type in it.
namespace Infragistics.Shared { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.Printing { internal static class NamespaceAnchor { } }
namespace Infragistics.Win.UltraWinDataSource { internal static class NamespaceAnchor { } }
