// Stand-in written for this program: the measuring types of the report engine
// (PerpetuumSoft.Framework.Drawing): units of length, vectors, margins and the barcode kinds. The
// report engine is not present; these are this program's own small replacements.
using System;
using System.ComponentModel;
using System.Globalization;

namespace PerpetuumSoft.Framework.Drawing
{
    /// <summary>
    /// A unit of length. Report positions and sizes are kept in InternalUnit (1/300 inch).
    /// </summary>
    public sealed class Unit
    {
        #region Variable declarations
        private static readonly Unit[] _all;
        #endregion

        #region Static units
        public static readonly Unit Inch = new Unit("Inch", 1D);
        public static readonly Unit Millimeter = new Unit("Millimeter", 25.4D);
        public static readonly Unit Centimeter = new Unit("Centimeter", 2.54D);
        public static readonly Unit Pixel = new Unit("Pixel", 96D);
        public static readonly Unit Point = new Unit("Point", 72D);
        public static readonly Unit Twip = new Unit("Twip", 1440D);
        public static readonly Unit InternalUnit = new Unit("InternalUnit", 300D);

        static Unit()
        {
            _all = new[] { Inch, Millimeter, Centimeter, Pixel, Point, Twip, InternalUnit };
        }
        #endregion

        #region Constructors
        private Unit(string name, double perInch)
        {
            Name = name;
            PerInch = perInch;
        }
        #endregion

        #region Properties
        /// <summary>The unit's name, e.g. "Centimeter".</summary>
        public string Name { get; }

        /// <summary>How many of this unit make one inch.</summary>
        public double PerInch { get; }
        #endregion

        #region Methods
        /// <summary>Converts a length from one unit to another.</summary>
        public static double Convert(double value, Unit from, Unit to)
        {
            if (from == null) throw new ArgumentNullException(nameof(from));
            if (to == null) throw new ArgumentNullException(nameof(to));
            return value / from.PerInch * to.PerInch;
        }

        /// <summary>The unit with that name (any case), or null.</summary>
        public static Unit FromName(string name)
        {
            foreach (Unit l_Unit in _all)
                if (string.Equals(l_Unit.Name, name, StringComparison.OrdinalIgnoreCase)) return l_Unit;
            return null;
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }

    /// <summary>
    /// A pair of lengths: a position (X, Y) or a size (width X, height Y).
    /// </summary>
    [TypeConverter(typeof(VectorConverter))]
    public sealed class Vector
    {
        public Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>Horizontal part (or width).</summary>
        public double X { get; }

        /// <summary>Vertical part (or height).</summary>
        public double Y { get; }

        /// <summary>The same vector measured in another unit.</summary>
        public Vector ConvertUnits(Unit from, Unit to)
        {
            return new Vector(Unit.Convert(X, from, to), Unit.Convert(Y, from, to));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}; {1}", X, Y);
        }

        /// <summary>Reads "x; y" as written by ToString.</summary>
        public static Vector Parse(string text)
        {
            double[] l_Parts = Lengths.Parse(text, 2);
            return new Vector(l_Parts[0], l_Parts[1]);
        }
    }

    /// <summary>
    /// The four margins of a page.
    /// </summary>
    [TypeConverter(typeof(MarginsConverter))]
    public sealed class Margins
    {
        public Margins(double top, double bottom, double left, double right)
        {
            Top = top;
            Bottom = bottom;
            Left = left;
            Right = right;
        }

        public double Top { get; }

        public double Bottom { get; }

        public double Left { get; }

        public double Right { get; }

        /// <summary>The same margins measured in another unit.</summary>
        public Margins ConvertUnits(Unit from, Unit to)
        {
            return new Margins(Unit.Convert(Top, from, to), Unit.Convert(Bottom, from, to), Unit.Convert(Left, from, to), Unit.Convert(Right, from, to));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}; {1}; {2}; {3}", Top, Bottom, Left, Right);
        }

        /// <summary>Reads "top; bottom; left; right" as written by ToString.</summary>
        public static Margins Parse(string text)
        {
            double[] l_Parts = Lengths.Parse(text, 4);
            return new Margins(l_Parts[0], l_Parts[1], l_Parts[2], l_Parts[3]);
        }
    }

    /// <summary>
    /// The barcode symbologies a barcode control can draw.
    /// </summary>
    public enum BarCodeType
    {
        Code39 = 0,
        Code93 = 1,
        Code11 = 2,
        Code128 = 3,
        EAN = 4,
        EAN128 = 5,
        EAN14 = 6,
        GS1128 = 7,
        UPCA = 8,
        UPCE = 9,
        Industrial25 = 10,
        ITF14 = 11,
        MSIPlessy = 12,
        ModifiedPlessy = 13,
        DataMatrix = 14,
        QRCode = 15
    }

    internal static class Lengths
    {
        internal static double[] Parse(string text, int count)
        {
            string[] l_Parts = (text ?? string.Empty).Split(';');
            if (l_Parts.Length != count) throw new FormatException(string.Format("Expected {0} numbers separated by ';': \"{1}\".", count, text));
            double[] l_Values = new double[count];
            for (int i = 0; i < count; i++)
                l_Values[i] = double.Parse(l_Parts[i].Trim(), CultureInfo.InvariantCulture);
            return l_Values;
        }
    }

    /// <summary>Edits a Vector as "x; y" text.</summary>
    public class VectorConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string l_Text ? Vector.Parse(l_Text) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>Edits Margins as "top; bottom; left; right" text.</summary>
    public class MarginsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string l_Text ? Margins.Parse(l_Text) : base.ConvertFrom(context, culture, value);
        }
    }
}
