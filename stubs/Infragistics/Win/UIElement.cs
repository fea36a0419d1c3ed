// Stand-in for the grid/control suite, written for this program: UI elements, the hit-test
// results the forms ask a control for (which row, cell or button lies under the mouse), and the
// creation-filter hook.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// A rectangle of a control with the objects it shows (its context) and its child elements.
    /// </summary>
    public class UIElement
    {
        private readonly UIElementsCollection _childElements = new UIElementsCollection();
        private readonly object[] _contexts;

        /// <summary>Creates an element under a parent with the objects it shows.</summary>
        protected internal UIElement(UIElement p_Parent, Rectangle p_Rect, params object[] p_Contexts)
        {
            Parent = p_Parent;
            Rect = p_Rect;
            _contexts = p_Contexts ?? new object[0];
            if (p_Parent != null)
            {
                p_Parent._childElements.Add(this);
            }
        }

        /// <summary>The element this one lies in.</summary>
        public UIElement Parent { get; private set; }

        /// <summary>The bounds in the control's client coordinates.</summary>
        public Rectangle Rect { get; set; }

        /// <summary>The elements inside this one.</summary>
        public UIElementsCollection ChildElements { get { return _childElements; } }

        /// <summary>
        /// The object of the given type this element or one of its parents shows, or null.
        /// </summary>
        public virtual object GetContext(Type p_Type)
        {
            for (UIElement l_Element = this; l_Element != null; l_Element = l_Element.Parent)
            {
                foreach (object l_Context in l_Element._contexts)
                {
                    if (l_Context != null && p_Type.IsInstanceOfType(l_Context))
                    {
                        return l_Context;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The innermost element at a point of the control's client area; this element when no
        /// child holds the point, null when the point is outside.
        /// </summary>
        public virtual UIElement ElementFromPoint(Point p_Point)
        {
            if (!Rect.Contains(p_Point))
            {
                return null;
            }
            for (int l_I = _childElements.Count - 1; l_I >= 0; l_I--)
            {
                UIElement l_Found = _childElements[l_I].ElementFromPoint(p_Point);
                if (l_Found != null)
                {
                    return l_Found;
                }
            }
            return this;
        }
    }

    /// <summary>
    /// The child elements of an element.
    /// </summary>
    public class UIElementsCollection : Collection<UIElement>
    {
    }

    /// <summary>
    /// The element of a button inside a grid cell; its column is the cell's column.
    /// </summary>
    public class ButtonWithStyleUIElement : UIElement
    {
        /// <summary>Creates the button element of a cell.</summary>
        protected internal ButtonWithStyleUIElement(UIElement p_Parent, Rectangle p_Rect, UltraWinGrid.UltraGridColumn p_Column)
            : base(p_Parent, p_Rect, p_Column)
        {
            Column = p_Column;
        }

        /// <summary>The grid column of the cell holding the button.</summary>
        public UltraWinGrid.UltraGridColumn Column { get; private set; }
    }

    /// <summary>
    /// Kinds of element buttons; the program only names the type.
    /// </summary>
    public class UIElementButtonType
    {
    }

    /// <summary>
    /// A hook called when an element creates its children.
    /// </summary>
    public interface IUIElementCreationFilter
    {
        /// <summary>Called after the children of an element are created.</summary>
        void AfterCreateChildElements(UIElement parent);

        /// <summary>Called before; true means the filter created the children itself.</summary>
        bool BeforeCreateChildElements(UIElement parent);
    }

    /// <summary>Handles the grid's BeforeExitEditMode event.</summary>
    public delegate void BeforeExitEditModeEventHandler(object sender, UltraWinGrid.BeforeExitEditModeEventArgs e);
}
