// Namespaces that the program's files import but that hold none of the types they use.
// Declaring them lets those using directives compile.

namespace MELDADEX.Framework.Common { }
namespace MELDADEX.Framework.DB { }
namespace MELDADEX.Framework.License { }
namespace MELDADEX.Framework.License.LicenseSpring { }
namespace MELDADEX.Framework.License.LicenseSpring.Common { }
namespace MELDADEX.Framework.License.LicenseSpring.Common.Utils { }
namespace MELDADEX.Framework.UI { }
