using System;
using System.Globalization;

namespace MELDADEX.POP.BO
{
    public partial class BusinessRule
    {
        private boFormula _formula;

        /// <summary>The price formula being edited (item formula form).</summary>
        public boFormula Formula { get { return _formula ?? (_formula = new boFormula(this)); } }
    }

    /// <summary>
    /// A price formula: what is done with a cost (a fixed price, a margin, a percentage up, or a
    /// calculation with a sign) and how the result is rounded. Its text is
    /// "operation|sign|value|rounding", e.g. "2|+|0.15|1" for 15 % up, rounded by the price
    /// rounding rules.
    /// </summary>
    public class boFormula
    {
        #region Constants

        /// <summary>Operations, in the order the formula form lists them.</summary>
        private const int OP_FIXED = 0, OP_MARGIN = 1, OP_PERCENT_UP = 2, OP_CALCULATE = 3;
        /// <summary>Roundings, in the order the formula form lists them.</summary>
        private const int ROUND_NONE = 0, ROUND_RULES = 1, ROUND_UP = 2, ROUND_DOWN = 3;
        /// <summary>Signs of a calculation, in the order the formula form lists them.</summary>
        private const string SIGNS = "+-/*";
        private const char SEP = '|';

        #endregion

        #region Variables

        private readonly BusinessRule _brule;
        private string _formula = string.Empty;
        private int _operation;
        private int _rounding;
        private int _sign;
        private decimal _value;
        private int _itemId;

        #endregion

        internal boFormula(BusinessRule brule) { _brule = brule; }

        #region Properties

        /// <summary>The item the formula is for (0: none).</summary>
        public int SetItemID { set { _itemId = value; } }

        /// <summary>The formula text to read with <see cref="DeparseFormula"/>.</summary>
        public string SetFormula { set { _formula = value ?? string.Empty; } }

        /// <summary>The operation (OP_ constants).</summary>
        public int OperationIndex { get { return _operation; } }

        /// <summary>The rounding (ROUND_ constants).</summary>
        public int RoundingIndex { get { return _rounding; } }

        /// <summary>The sign of a calculation: 0 +, 1 -, 2 /, 3 *.</summary>
        public int SignIndex { get { return _sign; } }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the formula text from its parts and makes it the current formula. A margin or
        /// a percentage takes its value as a fraction (0.15 for 15 %).
        /// </summary>
        public string GetFormulaString(int operation, int rounding, string value, int sign)
        {
            decimal v;
            if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out v))
                decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out v);
            _operation = Clamp(operation);
            _rounding = _operation == OP_FIXED ? ROUND_NONE : Clamp(rounding);
            _sign = Clamp(sign);
            _value = v;
            _formula = string.Join(SEP.ToString(), new[]
            {
                _operation.ToString(CultureInfo.InvariantCulture), SIGNS[_sign].ToString(),
                _value.ToString(CultureInfo.InvariantCulture), _rounding.ToString(CultureInfo.InvariantCulture)
            });
            return _formula;
        }

        /// <summary>
        /// Reads the parts of the current formula text; a text that is not a formula reads as
        /// a fixed price of 0.
        /// </summary>
        public void DeparseFormula()
        {
            string[] p = _formula.Split(SEP);
            int op = 0, round = 0;
            decimal v = 0m;
            bool ok = p.Length == 4 && int.TryParse(p[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out op)
                && p[1].Length == 1 && SIGNS.IndexOf(p[1][0]) >= 0
                && decimal.TryParse(p[2], NumberStyles.Number, CultureInfo.InvariantCulture, out v)
                && int.TryParse(p[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out round);
            _operation = ok ? Clamp(op) : OP_FIXED;
            _sign = ok ? SIGNS.IndexOf(p[1][0]) : 0;
            _value = ok ? v : 0m;
            _rounding = ok ? Clamp(round) : ROUND_NONE;
        }

        /// <summary>The value as the user enters it (a margin or percentage in %, e.g. 15).</summary>
        public decimal displayValue()
        {
            return _operation == OP_MARGIN || _operation == OP_PERCENT_UP ? _value * 100m : _value;
        }

        /// <summary>
        /// The price the current formula gives for a cost, rounded as the formula says (by the
        /// price rounding rules, or up or down to whole units).
        /// </summary>
        public decimal GetvalueFromFormula(decimal cost)
        {
            decimal r;
            switch (_operation)
            {
                case OP_MARGIN:
                    // The margin is a part of the price: price = cost / (1 - margin).
                    r = _value < 1m ? cost / (1m - _value) : cost;
                    break;
                case OP_PERCENT_UP:
                    r = cost * (1m + _value);
                    break;
                case OP_CALCULATE:
                    switch (_sign)
                    {
                        case 1: r = cost - _value; break;
                        case 2: r = _value == 0m ? cost : cost / _value; break;
                        case 3: r = cost * _value; break;
                        default: r = cost + _value; break;
                    }
                    break;
                default:
                    return _value;
            }
            r = Math.Round(r, 2, MidpointRounding.AwayFromZero);
            switch (_rounding)
            {
                case ROUND_RULES:
                    decimal rounded = _brule.Configuration.PriceRounding.Calculate(r, _brule.Configuration.PriceRounding.CalcOK);
                    return rounded == 0m ? r : rounded;
                case ROUND_UP:
                    return Math.Ceiling(r);
                case ROUND_DOWN:
                    return Math.Floor(r);
                default:
                    return r;
            }
        }

        private static int Clamp(int index)
        {
            return index < 0 || index > 3 ? 0 : index;
        }

        #endregion
    }
}
