using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MELDADEX.RMSPOP.Forms.Helpers
{
    /// <summary>
    /// Which way a calculated price is rounded.
    /// </summary>
    public enum PriceRoundingMethodEnum
    {
        /// <summary>To the nearest step.</summary>
        Nearest = 0,
        /// <summary>Up to the next step.</summary>
        RoundUp = 1,
        /// <summary>Down to the previous step.</summary>
        RoundDown = 2
    }

    /// <summary>
    /// One price range of the rounding rules: prices from RangeFrom to RangeTo are rounded to a
    /// multiple of MultipleOf and/or made to end with EndPriceWith.
    /// </summary>
    public class RoundEntry
    {
        /// <summary>Lowest price of the range.</summary>
        public decimal RangeFrom { get; set; }
        /// <summary>Highest price of the range.</summary>
        public decimal RangeTo { get; set; }
        /// <summary>Whether the price is rounded to a multiple of MultipleOf.</summary>
        public bool DoMultiple { get; set; }
        /// <summary>The step prices are rounded to.</summary>
        public decimal MultipleOf { get; set; }
        /// <summary>Whether the price is made to end with EndPriceWith.</summary>
        public bool DoEndPrice { get; set; }
        /// <summary>The ending (e.g. 0.99) prices get.</summary>
        public decimal EndPriceWith { get; set; }
    }

    /// <summary>
    /// The store's price rounding rules: a method, two switches and five price ranges, kept in
    /// the configuration as one encoded string (see <see cref="Encode"/>).
    /// </summary>
    public class RRound
    {
        #region Constants
        /// <summary>Number of price ranges.</summary>
        public const int ENTRY_COUNT = 5;
        private const char SEP_PART = ';';
        private const char SEP_FIELD = '|';
        #endregion

        #region Fields
        private readonly RoundEntry[] _entries = new RoundEntry[ENTRY_COUNT];
        #endregion

        #region Constructors
        /// <summary>
        /// Rules that round nothing.
        /// </summary>
        public RRound()
        {
            for (int i = 0; i < ENTRY_COUNT; i++)
                _entries[i] = new RoundEntry();
        }

        /// <summary>
        /// Rules read from a string that <see cref="Encode"/> wrote; an empty or unreadable
        /// string gives rules that round nothing.
        /// </summary>
        public RRound(string encoded)
            : this()
        {
            Decode(encoded);
        }
        #endregion

        #region Properties
        /// <summary>Whether calculated prices are rounded.</summary>
        public bool CalcOK { get; set; }
        /// <summary>Whether entered prices are rounded.</summary>
        public bool EntryOK { get; set; }
        /// <summary>The rounding method, a <see cref="PriceRoundingMethodEnum"/> value.</summary>
        public int Method { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The price range at <paramref name="index"/> (0 to 4).
        /// </summary>
        public RoundEntry Entry(int index)
        {
            return _entries[index];
        }

        /// <summary>
        /// Writes the rules as "calc;entry;method;from|to|mult|multOf|end|endWith;..." with
        /// invariant numbers.
        /// </summary>
        public string Encode()
        {
            StringBuilder l_Text = new StringBuilder();
            l_Text.Append(CalcOK ? "1" : "0").Append(SEP_PART);
            l_Text.Append(EntryOK ? "1" : "0").Append(SEP_PART);
            l_Text.Append(Method.ToString(CultureInfo.InvariantCulture));
            foreach (RoundEntry l_Entry in _entries)
            {
                l_Text.Append(SEP_PART);
                l_Text.Append(Num(l_Entry.RangeFrom)).Append(SEP_FIELD);
                l_Text.Append(Num(l_Entry.RangeTo)).Append(SEP_FIELD);
                l_Text.Append(l_Entry.DoMultiple ? "1" : "0").Append(SEP_FIELD);
                l_Text.Append(Num(l_Entry.MultipleOf)).Append(SEP_FIELD);
                l_Text.Append(l_Entry.DoEndPrice ? "1" : "0").Append(SEP_FIELD);
                l_Text.Append(Num(l_Entry.EndPriceWith));
            }
            return l_Text.ToString();
        }

        /// <summary>
        /// Reads the rules from a string that <see cref="Encode"/> wrote.
        /// </summary>
        public void Decode(string encoded)
        {
            if (string.IsNullOrEmpty(encoded)) return;
            string[] l_Parts = encoded.Split(SEP_PART);
            if (l_Parts.Length < 3) return;
            CalcOK = l_Parts[0] == "1";
            EntryOK = l_Parts[1] == "1";
            int l_Method;
            Method = int.TryParse(l_Parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out l_Method) ? l_Method : 0;
            for (int i = 0; i < ENTRY_COUNT && i + 3 < l_Parts.Length; i++)
            {
                string[] l_Fields = l_Parts[i + 3].Split(SEP_FIELD);
                if (l_Fields.Length < 6) continue;
                RoundEntry l_Entry = _entries[i];
                l_Entry.RangeFrom = Dec(l_Fields[0]);
                l_Entry.RangeTo = Dec(l_Fields[1]);
                l_Entry.DoMultiple = l_Fields[2] == "1";
                l_Entry.MultipleOf = Dec(l_Fields[3]);
                l_Entry.DoEndPrice = l_Fields[4] == "1";
                l_Entry.EndPriceWith = Dec(l_Fields[5]);
            }
        }

        /// <summary>
        /// Replaces the rules with those of a string that <see cref="Encode"/> wrote; an empty or
        /// unreadable string leaves rules that round nothing.
        /// </summary>
        public void Load(string encoded)
        {
            CalcOK = false;
            EntryOK = false;
            Method = 0;
            for (int i = 0; i < ENTRY_COUNT; i++)
                _entries[i] = new RoundEntry();
            Decode(encoded);
        }

        /// <summary>
        /// Rounds a price by the first range that holds it (RangeFrom to RangeTo, a range with a
        /// RangeTo of 0 is unused): first to a multiple of MultipleOf, then to the nearest price
        /// ending with EndPriceWith, each the way <see cref="Method"/> says. Returns 0 when
        /// <paramref name="apply"/> is false or no range rounds the price, so callers keep it.
        /// </summary>
        public decimal Calculate(decimal amount, bool apply)
        {
            if (!apply) return 0m;
            RoundEntry l_Entry = _entries.FirstOrDefault(e => e.RangeTo != 0m && (e.DoMultiple || e.DoEndPrice)
                && amount >= e.RangeFrom && amount <= e.RangeTo);
            if (l_Entry == null) return 0m;
            decimal l_Value = amount;
            if (l_Entry.DoMultiple && l_Entry.MultipleOf > 0m)
                l_Value = Step(l_Value / l_Entry.MultipleOf) * l_Entry.MultipleOf;
            if (l_Entry.DoEndPrice && l_Entry.EndPriceWith >= 0m)
            {
                // The ending takes the decimal places below the first power of ten above it
                // (0.99 ends the units, 9.99 the tens).
                decimal l_Unit = 1m;
                while (l_Unit <= l_Entry.EndPriceWith) l_Unit *= 10m;
                decimal l_Down = Math.Floor(l_Value / l_Unit) * l_Unit + l_Entry.EndPriceWith;
                if (l_Down > l_Value) l_Down -= l_Unit;
                decimal l_Up = l_Down == l_Value ? l_Down : l_Down + l_Unit;
                if (Method == (int)PriceRoundingMethodEnum.RoundUp || l_Down < 0m)
                    l_Value = l_Up;
                else if (Method == (int)PriceRoundingMethodEnum.RoundDown)
                    l_Value = l_Down;
                else
                    l_Value = l_Up - l_Value <= l_Value - l_Down ? l_Up : l_Down;
            }
            return l_Value;
        }

        private decimal Step(decimal value)
        {
            if (Method == (int)PriceRoundingMethodEnum.RoundUp) return Math.Ceiling(value);
            if (Method == (int)PriceRoundingMethodEnum.RoundDown) return Math.Floor(value);
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        private static string Num(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static decimal Dec(string text)
        {
            decimal l_Value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out l_Value) ? l_Value : 0m;
        }
        #endregion
    }
}
