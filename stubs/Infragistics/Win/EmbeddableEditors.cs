// Stand-in for the grid/control suite, written for this program: embeddable editors, which a
// grid cell uses to show and parse its value (here: the culture and mask of an amount cell).
using System;
using System.Globalization;

namespace Infragistics.Win
{
    /// <summary>
    /// Settings of an editor's owner: the value type, the culture and the input mask.
    /// </summary>
    public class DefaultEditorOwnerSettings
    {
        /// <summary>The type of the values edited.</summary>
        public Type DataType { get; set; }

        /// <summary>The culture that shows and parses the values.</summary>
        public IFormatProvider FormatProvider { get; set; }

        /// <summary>The input mask.</summary>
        public string MaskInput { get; set; }
    }

    /// <summary>
    /// An owner that gives an editor its settings.
    /// </summary>
    public class DefaultEditorOwner
    {
        /// <summary>Creates an owner with settings.</summary>
        public DefaultEditorOwner(DefaultEditorOwnerSettings p_Settings)
        {
            Settings = p_Settings ?? new DefaultEditorOwnerSettings();
        }

        /// <summary>The settings.</summary>
        public DefaultEditorOwnerSettings Settings { get; private set; }
    }

    /// <summary>
    /// An editor a grid cell can use to show and parse its value.
    /// </summary>
    public abstract class EmbeddableEditorBase
    {
        /// <summary>Creates an editor for an owner.</summary>
        protected EmbeddableEditorBase(DefaultEditorOwner p_Owner)
        {
            Owner = p_Owner ?? new DefaultEditorOwner(null);
        }

        /// <summary>The owner whose settings apply.</summary>
        public DefaultEditorOwner Owner { get; private set; }

        /// <summary>The text shown for a value.</summary>
        internal virtual string GetText(object p_Value, string p_Format)
        {
            if (p_Value == null || p_Value == DBNull.Value)
            {
                return string.Empty;
            }
            IFormattable l_Formattable = p_Value as IFormattable;
            if (l_Formattable != null)
            {
                return l_Formattable.ToString(p_Format, Owner.Settings.FormatProvider ?? CultureInfo.CurrentCulture);
            }
            return Convert.ToString(p_Value, Owner.Settings.FormatProvider ?? CultureInfo.CurrentCulture);
        }

        /// <summary>The value of a typed text, in the owner's type and culture.</summary>
        internal virtual object Parse(string p_Text, Type p_Type)
        {
            Type l_Type = Owner.Settings.DataType ?? p_Type ?? typeof(string);
            if (string.IsNullOrWhiteSpace(p_Text))
            {
                return DBNull.Value;
            }
            IFormatProvider l_Culture = Owner.Settings.FormatProvider ?? CultureInfo.CurrentCulture;
            if (l_Type == typeof(decimal) || l_Type == typeof(double) || l_Type == typeof(float))
            {
                NumberFormatInfo l_Numbers = NumberFormatInfo.GetInstance(l_Culture);
                string l_Text = p_Text.Replace(l_Numbers.CurrencySymbol, string.Empty).Trim();
                return Convert.ChangeType(decimal.Parse(l_Text, NumberStyles.Any, l_Culture), l_Type, l_Culture);
            }
            return Convert.ChangeType(p_Text, l_Type, l_Culture);
        }
    }

    /// <summary>
    /// An editor with an input mask; shows and parses numbers in its owner's culture.
    /// </summary>
    public class EditorWithMask : EmbeddableEditorBase
    {
        /// <summary>Creates a masked editor for an owner.</summary>
        public EditorWithMask(DefaultEditorOwner p_Owner) : base(p_Owner)
        {
        }

        internal override string GetText(object p_Value, string p_Format)
        {
            if (string.IsNullOrEmpty(p_Format) && (p_Value is decimal || p_Value is double) && Owner.Settings.FormatProvider != null)
            {
                NumberFormatInfo l_Numbers = NumberFormatInfo.GetInstance(Owner.Settings.FormatProvider);
                return Convert.ToDecimal(p_Value).ToString("N" + l_Numbers.CurrencyDecimalDigits, Owner.Settings.FormatProvider);
            }
            return base.GetText(p_Value, p_Format);
        }
    }
}
