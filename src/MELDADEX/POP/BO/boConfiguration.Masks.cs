using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using MELDADEX.POP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms.Helpers;

namespace MELDADEX.POP.BO
{
    /// <summary>
    /// The store configuration's numbering masks (one POP_Mask row per document type) and its
    /// price rounding rules and mask parts kept as POP_Config rows.
    /// </summary>
    public partial class boConfiguration
    {
        #region Constants

        private const string CFG_MASK = "Mask", CFG_SEPARATOR = "MaskSeparator", CFG_CONSTANT1 = "Constant1",
            CFG_CONSTANT2 = "Constant2", CFG_CONSTANT3 = "Constant3", CFG_ROUNDING = "RoundingData";

        /// <summary>Widths of the POP_Mask columns (MaskS, Seperator, Constant1-3).</summary>
        private const int LEN_MASK = 20, LEN_SEPARATOR = 5, LEN_CONSTANT = 10;

        /// <summary>Width of the sequence number (code SN) in a document number.</summary>
        private const int LEN_SEQUENCE = 6;

        #endregion

        #region Variables

        private readonly RRound _priceRounding = new RRound();

        #endregion

        #region Properties

        /// <summary>Numbering mask of purchase orders.</summary>
        public Mask objMaskPurchase { get; set; } = NewMask(BusinessRule.MASK_PURCHASE);
        /// <summary>Numbering mask of transfer-in orders.</summary>
        public Mask objMaskTransferIn { get; set; } = NewMask(BusinessRule.MASK_TRANSFER_IN);
        /// <summary>Numbering mask of transfer-out orders.</summary>
        public Mask objMaskTransferOut { get; set; } = NewMask(BusinessRule.MASK_TRANSFER_OUT);
        /// <summary>Numbering mask of supplier invoices.</summary>
        public Mask objMaskInvoice { get; set; } = NewMask(BusinessRule.MASK_INVOICE);
        /// <summary>Numbering mask of credit notes.</summary>
        public Mask objMaskCredit { get; set; } = NewMask(BusinessRule.MASK_CREDIT);

        /// <summary>The mask of the store configuration (POP_Config), saved by <see cref="SaveFBRoundingConfig"/>.</summary>
        public string Mask { get { return Value(CFG_MASK); } set { _values[CFG_MASK] = value ?? string.Empty; } }
        /// <summary>Separator of the store configuration's mask.</summary>
        public string MaskSeparator { get { return Value(CFG_SEPARATOR); } set { _values[CFG_SEPARATOR] = value ?? string.Empty; } }
        /// <summary>First constant of the store configuration's mask.</summary>
        public string Constant1 { get { return Value(CFG_CONSTANT1); } set { _values[CFG_CONSTANT1] = value ?? string.Empty; } }
        /// <summary>Second constant of the store configuration's mask.</summary>
        public string Constant2 { get { return Value(CFG_CONSTANT2); } set { _values[CFG_CONSTANT2] = value ?? string.Empty; } }
        /// <summary>Third constant of the store configuration's mask.</summary>
        public string Constant3 { get { return Value(CFG_CONSTANT3); } set { _values[CFG_CONSTANT3] = value ?? string.Empty; } }

        /// <summary>The price rounding rules as <see cref="RRound.Encode"/> writes them.</summary>
        public string RoundingData { get { return Value(CFG_ROUNDING); } set { _values[CFG_ROUNDING] = value ?? string.Empty; } }

        /// <summary>The price rounding rules, read from <see cref="RoundingData"/> when the configuration loads.</summary>
        public RRound PriceRounding { get { return _priceRounding; } }

        #endregion

        #region Methods

        private string Value(string name)
        {
            string v;
            return _values.TryGetValue(name, out v) && v != null ? v : string.Empty;
        }

        private IEnumerable<Mask> Masks()
        {
            return new[] { objMaskPurchase, objMaskTransferIn, objMaskTransferOut, objMaskInvoice, objMaskCredit };
        }

        private static Mask NewMask(int type)
        {
            return new Mask { Type = type, MaskS = "000000", Constant1 = DefaultPrefix(type), StartNo = 1 };
        }

        /// <summary>
        /// Reads the five numbering masks from POP_Mask; a document type without a row gets the
        /// mask it is numbered with until one is saved.
        /// </summary>
        public void LoadMask()
        {
            using (SqlConnection cn = new SqlConnection(_brule.Session.ConnectionString))
            {
                cn.Open();
                LoadMask(cn);
            }
        }

        private void LoadMask(SqlConnection cn)
        {
            DataSet ds = SqlHelper.ExecuteDataset(cn, CommandType.Text,
                "SELECT Type, MaskS, Seperator, Constant1, Constant2, Constant3, StartNo FROM POP_Mask");
            Dictionary<int, Mask> read = new Dictionary<int, Mask>();
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                read[Convert.ToInt32(r["Type"])] = new Mask
                {
                    Type = Convert.ToInt32(r["Type"]),
                    MaskS = Convert.ToString(r["MaskS"]),
                    Seperator = Convert.ToString(r["Seperator"]),
                    Constant1 = Convert.ToString(r["Constant1"]),
                    Constant2 = Convert.ToString(r["Constant2"]),
                    Constant3 = Convert.ToString(r["Constant3"]),
                    StartNo = Convert.ToInt64(r["StartNo"])
                };
            }
            Func<int, Mask> get = t => read.ContainsKey(t) ? read[t] : NewMask(t);
            objMaskPurchase = get(BusinessRule.MASK_PURCHASE);
            objMaskTransferIn = get(BusinessRule.MASK_TRANSFER_IN);
            objMaskTransferOut = get(BusinessRule.MASK_TRANSFER_OUT);
            objMaskInvoice = get(BusinessRule.MASK_INVOICE);
            objMaskCredit = get(BusinessRule.MASK_CREDIT);
        }

        /// <summary>
        /// Fits the five masks to what POP_Mask holds: the parts are cut to their column widths,
        /// a mask of codes keeps its sequence number (SN) and the next number is at least 1.
        /// </summary>
        public void SetMaskLength()
        {
            foreach (Mask m in Masks().Where(x => x != null))
            {
                m.Seperator = Cut(m.Seperator, LEN_SEPARATOR);
                m.Constant1 = Cut(m.Constant1, LEN_CONSTANT);
                m.Constant2 = Cut(m.Constant2, LEN_CONSTANT);
                m.Constant3 = Cut(m.Constant3, LEN_CONSTANT);
                string mask = m.MaskS ?? string.Empty;
                if (MaskCodes(mask, m.Seperator) != null && mask.IndexOf("SN", StringComparison.Ordinal) < 0)
                    mask += (mask.Length > 0 ? m.Seperator : string.Empty) + "SN";
                m.MaskS = Cut(mask, LEN_MASK);
                if (m.StartNo < 1) m.StartNo = 1;
            }
        }

        private static string Cut(string value, int length)
        {
            value = value ?? string.Empty;
            return value.Length > length ? value.Substring(0, length) : value;
        }

        /// <summary>
        /// Writes the five numbering masks (and their next numbers) to POP_Mask inside the
        /// transaction; the next document of each type is numbered by them.
        /// </summary>
        public void SaveMask(SqlTransaction trn)
        {
            foreach (Mask m in Masks().Where(x => x != null))
            {
                Func<SqlParameter[]> prms = () => new[]
                {
                    new SqlParameter("@T", m.Type), new SqlParameter("@M", m.MaskS ?? string.Empty),
                    new SqlParameter("@S", m.Seperator ?? string.Empty), new SqlParameter("@C1", m.Constant1 ?? string.Empty),
                    new SqlParameter("@C2", m.Constant2 ?? string.Empty), new SqlParameter("@C3", m.Constant3 ?? string.Empty),
                    new SqlParameter("@N", m.StartNo)
                };
                if (SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE POP_Mask SET MaskS = @M, Seperator = @S, Constant1 = @C1, " +
                    "Constant2 = @C2, Constant3 = @C3, StartNo = @N WHERE Type = @T", prms()) == 0)
                    SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "INSERT INTO POP_Mask (Type, MaskS, Seperator, Constant1, Constant2, Constant3, StartNo) " +
                        "VALUES (@T, @M, @S, @C1, @C2, @C3, @N)", prms());
            }
        }

        /// <summary>
        /// Writes the store configuration's mask parts and the price rounding rules
        /// (<see cref="RoundingData"/>) to POP_Config inside the transaction.
        /// </summary>
        public void SaveFBRoundingConfig(SqlTransaction trn)
        {
            foreach (string name in new[] { CFG_MASK, CFG_SEPARATOR, CFG_CONSTANT1, CFG_CONSTANT2, CFG_CONSTANT3, CFG_ROUNDING })
            {
                string value = Value(name);
                if (SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "UPDATE POP_Config SET Value = @V WHERE Name = @N",
                    new SqlParameter("@N", name), new SqlParameter("@V", value)) == 0)
                    SqlHelper.ExecuteNonQuery(trn, CommandType.Text, "INSERT INTO POP_Config (Name, Value) VALUES (@N, @V)",
                        new SqlParameter("@N", name), new SqlParameter("@V", value));
            }
        }

        /// <summary>
        /// The two-letter codes of a mask (C1, C2, C3, SN, SI, CA, DA, DC, IC, PR, TI) with the
        /// separator taken out, or null when the mask is not made of codes (e.g. "000000", whose
        /// length sets the width of the number).
        /// </summary>
        private static List<string> MaskCodes(string mask, string separator)
        {
            string s = mask ?? string.Empty;
            if (!string.IsNullOrEmpty(separator)) s = s.Replace(separator, string.Empty);
            if (s.Length == 0 || s.Length % 2 != 0) return null;
            List<string> codes = new List<string>();
            for (int i = 0; i < s.Length; i += 2)
            {
                string c = s.Substring(i, 2);
                if (Array.IndexOf(new[] { "C1", "C2", "C3", "SN", "SI", "CA", "DA", "DC", "IC", "PR", "TI" }, c) < 0) return null;
                codes.Add(c);
            }
            return codes;
        }

        /// <summary>
        /// The parts of a number whose mask is made of codes, in the mask's order: constants that
        /// are set, the sequence number, store ID, date (ddMMyy) and time (HHmm); codes that name
        /// an item or a customer have no value on a document number and are left out.
        /// </summary>
        private List<string> MaskParts(List<string> codes, string c1, string c2, string c3, long number)
        {
            List<string> parts = new List<string>();
            DateTime now = DateTime.Now;
            foreach (string code in codes)
            {
                switch (code)
                {
                    case "C1": parts.Add(c1); break;
                    case "C2": parts.Add(c2); break;
                    case "C3": parts.Add(c3); break;
                    case "SN": parts.Add(number.ToString(CultureInfo.InvariantCulture).PadLeft(LEN_SEQUENCE, '0')); break;
                    case "DA": parts.Add(now.ToString("ddMMyy", CultureInfo.InvariantCulture)); break;
                    case "TI": parts.Add(now.ToString("HHmm", CultureInfo.InvariantCulture)); break;
                    case "SI":
                        SessionRMS s = _brule == null ? null : _brule.Session as SessionRMS;
                        parts.Add(s == null ? string.Empty : s.Store.ID.ToString(CultureInfo.InvariantCulture));
                        break;
                }
            }
            return parts.Where(p => !string.IsNullOrEmpty(p)).ToList();
        }

        #endregion
    }
}
