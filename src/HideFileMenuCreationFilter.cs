/*
 * Adjusts the Infragistics ribbon's tab area once its child elements are built: it removes the
 * application menu button element and moves each pager area element to x = 3.
 * BeforeCreateChildElements returns false, so the default child creation still runs first.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;

namespace MELDADEX.POP
{
    public class HideFileMenuCreationFilter : IUIElementCreationFilter
    {
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is RibbonTabAreaUIElement)
            {
                UIElement appMenuElement = null;
                int xDelta = 3;

                foreach (UIElement element in parent.ChildElements)
                {
                    if (element is ScenicApplicationMenuButtonUIElement)
                        appMenuElement = element;
                    else if (element is RibbonPagerAreaUIElement)
                    {
                        // Rectangle is a value type, so the copy is changed and assigned back to
                        // Rect; only X moves, so the size is kept.
                        System.Drawing.Rectangle bounds = element.Rect;
                        bounds.X = xDelta;
                        element.Rect = bounds;
                    }
                }

                // remove the application menu button
                parent.ChildElements.Remove(appMenuElement);
            }
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            return false;
        }
    }
}
