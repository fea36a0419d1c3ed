using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace MELDADEX.POP.FormOrder
{
    /// <summary>What the price formula does with the value entered.</summary>
    public enum PriceAction
    {
        Add = 0,
        Addition = 0,
        Subtract = 1,
        Subtraction = 1,
        Multiply = 2,
        Multiplication = 2,
        Divide = 3,
        Division = 3
    }

    /// <summary>How the price formula rounds its result (by the price rounding rules).</summary>
    public enum RoundingType
    {
        None = 0,
        NoRounding = 0,
        Up = 1,
        Automatic = 1,
        Nearer = 2,
        Nearest = 2,
        Down = 3,
        Upwards = 3
    }

    /// <summary>Texts of the price rounding forms.</summary>
    public static class CentralResource
    {
        public const string LBL_CENTRAL_OPR_MANAGER = "Store Operations Manager";
        public const string LBL_PRICEROUNDINGRULES = "Price Rounding Rules";
        public const string LBL_ROUNDEDPRICEWILLBE = "Rounded price will be";
        public const string MSG_CALLCONTROLLER_ASYNCMETHOD = "Initialize must be called before this method.";
    }

    /// <summary>
    /// A price rounding rule (host table PriceRounding): prices from PriceFrom to PriceTo are
    /// rounded to a multiple of MultipleOf and/or made to end in EndsIn.
    /// </summary>
    public class PriceRoundingModel
    {
        public int ID { get; set; }
        public decimal PriceFrom { get; set; }
        public decimal PriceTo { get; set; }
        public bool UseMultipleOfRule { get; set; }
        public decimal MultipleOf { get; set; }
        public bool UseEndsInRule { get; set; }
        public decimal EndsIn { get; set; }
    }

    /// <summary>
    /// The cost and price fields of an item the price formula can start from.
    /// </summary>
    public class FormulaDetailModel
    {
        public decimal Cost { get; set; }
        public decimal LastCost { get; set; }
        public decimal ReplacementCost { get; set; }
        public decimal Price { get; set; }
        public decimal PriceA { get; set; }
        public decimal PriceB { get; set; }
        public decimal PriceC { get; set; }
        public decimal SupplierCost { get; set; }
    }

    /// <summary>A field the price formula can start from: its property name and caption.</summary>
    public class PriceField
    {
        public PriceField(string name, string caption)
        {
            _Name = name;
            _Caption = caption;
        }

        public string _Name { get; private set; }
        public string _Caption { get; private set; }
    }

    /// <summary>
    /// Maps the rows of a reader to objects by column and property name.
    /// </summary>
    public static class DataMapping
    {
        /// <summary>One object per row; columns without a property of their name are skipped.</summary>
        public static IEnumerable<T> Map<T>(IDataReader reader) where T : new()
        {
            List<T> list = new List<T>();
            PropertyInfo[] props = typeof(T).GetProperties();
            while (reader.Read())
            {
                T o = new T();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    PropertyInfo p = props.FirstOrDefault(x => string.Equals(x.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase));
                    if (p == null || reader.IsDBNull(i)) continue;
                    Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(o, Convert.ChangeType(reader.GetValue(i), t));
                }
                list.Add(o);
            }
            return list;
        }
    }

    /// <summary>
    /// The price formula: the fields of a grid column it can start from and the rounding of its
    /// result by the price rounding rules.
    /// </summary>
    public class boPriceFields
    {
        /// <summary>
        /// The item fields a formula on the grid column can start from (cost columns take the
        /// cost fields, price columns the price fields).
        /// </summary>
        public List<PriceField> FillFieldList(string gridKey)
        {
            List<PriceField> l = new List<PriceField>();
            // The order cards show the line cost as UnitAmount (net of the line discount).
            bool cost = gridKey != null && (gridKey.IndexOf("Cost", StringComparison.OrdinalIgnoreCase) >= 0
                || string.Equals(gridKey, "UnitAmount", StringComparison.OrdinalIgnoreCase));
            if (cost)
            {
                l.Add(new PriceField("UnitCost", "Unit Cost"));
                l.Add(new PriceField("Cost", "Cost"));
                l.Add(new PriceField("LastCost", "Last Cost"));
                l.Add(new PriceField("ReplacementCost", "Replacement Cost"));
                l.Add(new PriceField("SupplierCost", "Supplier Cost"));
            }
            else
            {
                l.Add(new PriceField("Price", "Price"));
                l.Add(new PriceField("PriceA", "Price A"));
                l.Add(new PriceField("PriceB", "Price B"));
                l.Add(new PriceField("PriceC", "Price C"));
                l.Add(new PriceField("Cost", "Cost"));
            }
            return l;
        }

        /// <summary>
        /// Rounds an amount by the first rule whose price range holds it: mode 0 rounds up,
        /// 1 to the nearest, 2 down, to a multiple of MultipleOf, then makes the amount end in
        /// EndsIn. Returns 0 when no rule applies.
        /// </summary>
        public Task<decimal> Calculate(decimal amount, int mode, PriceRoundingModel[] rules)
        {
            PriceRoundingModel r = (rules ?? new PriceRoundingModel[0])
                .FirstOrDefault(x => x != null && (x.UseMultipleOfRule || x.UseEndsInRule) && amount >= x.PriceFrom && amount <= x.PriceTo);
            if (r == null)
                return Task.FromResult(0m);
            decimal v = amount;
            if (r.UseMultipleOfRule && r.MultipleOf > 0)
            {
                decimal q = v / r.MultipleOf;
                q = mode == 0 ? Math.Ceiling(q) : mode == 2 ? Math.Floor(q) : Math.Round(q, MidpointRounding.AwayFromZero);
                v = q * r.MultipleOf;
            }
            if (r.UseEndsInRule && r.EndsIn >= 0 && r.EndsIn < 1)
            {
                decimal whole = Math.Floor(v);
                decimal up = whole + r.EndsIn < v ? whole + 1 + r.EndsIn : whole + r.EndsIn;
                decimal down = whole + r.EndsIn > v ? whole - 1 + r.EndsIn : whole + r.EndsIn;
                v = mode == 0 ? up : mode == 2 ? down : (up - v <= v - down ? up : down);
            }
            return Task.FromResult(v);
        }
    }
}
