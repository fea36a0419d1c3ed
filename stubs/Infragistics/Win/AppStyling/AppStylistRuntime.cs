// Stand-in for the grid/control suite, written for this program: the application-style runtime
// component. Styles are not loaded; the component only takes its place on the form.
using System.ComponentModel;

namespace Infragistics.Win.AppStyling.Runtime
{
    /// <summary>
    /// The component that would load an application style; here it does nothing.
    /// </summary>
    public class AppStylistRuntime : Component
    {
        /// <summary>Creates the component in a container.</summary>
        public AppStylistRuntime(IContainer p_Container)
        {
            p_Container?.Add(this);
        }
    }
}
