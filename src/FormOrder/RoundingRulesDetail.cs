/*
 * Shows five price ranges with optional rounding rules and stores them as the rows of the
 * PriceRounding table. On Load the row editors are gathered into index-based lists, the stored
 * rows are read, copied into the editors, and each row's derived From value and read-only states
 * are refreshed. Every To value drives the next row's From value, which is the previous To plus
 * 0.01, and each check box unlocks its own number editor. On OK the rows are read again so their
 * IDs are current, the editor values are copied into models, and the table is filled by inserts
 * when empty or by updates by ID otherwise.
 */
using MELDADEX.APP.Resources;
using MELDADEX.POP.RP;
using MELDADEX.RMSPOP.Common;
using SelneRia.POS.Core.Shared.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MELDADEX.POP.FormOrder
{
    /// <summary>
    /// A fixed-size dialog whose five rows line up by index across the six editor lists and the
    /// model array.
    /// </summary>
    public class RoundingRulesDetail : Form
    {
        /// <summary>
        /// Starts as five null slots and is replaced by whatever InitializeAsync returns, which may
        /// hold any number of rows, including none.
        /// </summary>
        private PriceRoundingModel[] _priceRounding = new PriceRoundingModel[5];
        /// <summary>
        /// These six lists stay null until OnFormLoadAsync fills them, so every helper that indexes
        /// them only works after Load; index 0 is row 1 and index 4 is row 5.
        /// </summary>
        private List<Infragistics.Win.UltraWinEditors.UltraNumericEditor> txtRangeFr;
        private List<Infragistics.Win.UltraWinEditors.UltraNumericEditor> txtRangeTo;
        private List<Infragistics.Win.UltraWinEditors.UltraCheckEditor> chkMultiple;
        private List<Infragistics.Win.UltraWinEditors.UltraNumericEditor> txtMultiple;
        private List<Infragistics.Win.UltraWinEditors.UltraCheckEditor> chkEndPrice;
        private List<Infragistics.Win.UltraWinEditors.UltraNumericEditor> txtEndPrice;
        const string sqlSelectPriceRounding = "SELECT * FROM PriceRounding";
        const string sqlInsertPriceRounding = @"INSERT INTO PriceRounding(PriceFrom,PriceTo,UseMultipleOfRule,MultipleOf,UseEndsInRule,EndsIn,SyncGuid)
        VALUES(@PriceFrom, @PriceTo, @UseMultipleOfRule, @MultipleOf, @UseEndsInRule, @EndsIn, @SyncGuid);SELECT @@IDENTITY";
        /// <summary>
        /// Rows are matched by ID alone and SyncGuid is left unchanged.
        /// </summary>
        const string sqlUpdateIntoPriceRounding = "UPDATE PriceRounding SET PriceFrom = @PriceFrom, PriceTo = @PriceTo, UseMultipleOfRule = @UseMultipleOfRule, MultipleOf = @MultipleOf, UseEndsInRule = @UseEndsInRule, EndsIn = @EndsIn WHERE ID = @ID";

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel lblTo;
        private Infragistics.Win.Misc.UltraLabel lblFrom;
        private Infragistics.Win.Misc.UltraLabel lblEndsIn;
        private Infragistics.Win.Misc.UltraLabel lblMultipleof;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFrom5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFrom4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFrom3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeTo1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFrom1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEndPrice1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMultiple1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEndPrice1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMultiple1;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRangeFrom2;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls; nothing is read from the database until the Load event.
        /// </summary>
        public RoundingRulesDetail()
        {
            InitializeComponent();
        }

        #region CheckedChange
        /// <summary>
        /// Each handler converts the one-based row number in its control name to a zero-based
        /// index, so chkEndPrice5 maps to index 4, and only refreshes that row's editor state.
        /// </summary>
        private void ChkEndPrice5CheckedChanged(object sender, EventArgs e)
        {
            EndPriceChanged(4);
        }

        private void ChkEndPrice4CheckedChanged(object sender, EventArgs e)
        {
            EndPriceChanged(3);
        }

        private void ChkEndPrice3CheckedChanged(object sender, EventArgs e)
        {
            EndPriceChanged(2);
        }

        private void ChkEndPrice2CheckedChanged(object sender, EventArgs e)
        {
            EndPriceChanged(1);
        }

        private void ChkEndPrice1CheckedChanged(object sender, EventArgs e)
        {
            EndPriceChanged(0);
        }

        /// <summary>
        /// Same mapping as above for the multiple-of check boxes, so chkMultiple1 maps to index 0.
        /// </summary>
        private void ChkMultiple5CheckedChanged(object sender, EventArgs e)
        {
            MultipleChanged(4);
        }

        private void ChkMultiple4CheckedChanged(object sender, EventArgs e)
        {
            MultipleChanged(3);
        }

        private void ChkMultiple3CheckedChanged(object sender, EventArgs e)
        {
            MultipleChanged(2);
        }

        private void ChkMultiple2CheckedChanged(object sender, EventArgs e)
        {
            MultipleChanged(1);
        }

        private void ChkMultiple1CheckedChanged(object sender, EventArgs e)
        {
            MultipleChanged(0);
        }
        #endregion

        private async void OnFormLoadAsync(object sender, EventArgs e)
        {
            // The Add order sets the row index: list position n holds the control whose name ends
            // in n+1.
            txtRangeFr = new List<Infragistics.Win.UltraWinEditors.UltraNumericEditor>();
            txtRangeFr.Add(txtRangeFrom1);
            txtRangeFr.Add(txtRangeFrom2);
            txtRangeFr.Add(txtRangeFrom3);
            txtRangeFr.Add(txtRangeFrom4);
            txtRangeFr.Add(txtRangeFrom5);

            txtRangeTo = new List<Infragistics.Win.UltraWinEditors.UltraNumericEditor>();
            txtRangeTo.Add(txtRangeTo1);
            txtRangeTo.Add(txtRangeTo2);
            txtRangeTo.Add(txtRangeTo3);
            txtRangeTo.Add(txtRangeTo4);
            txtRangeTo.Add(txtRangeTo5);


            chkMultiple = new List<Infragistics.Win.UltraWinEditors.UltraCheckEditor>();
            chkMultiple.Add(chkMultiple1);
            chkMultiple.Add(chkMultiple2);
            chkMultiple.Add(chkMultiple3);
            chkMultiple.Add(chkMultiple4);
            chkMultiple.Add(chkMultiple5);


            txtMultiple = new List<Infragistics.Win.UltraWinEditors.UltraNumericEditor>();
            txtMultiple.Add(txtMultiple1);
            txtMultiple.Add(txtMultiple2);
            txtMultiple.Add(txtMultiple3);
            txtMultiple.Add(txtMultiple4);
            txtMultiple.Add(txtMultiple5);

            chkEndPrice = new List<Infragistics.Win.UltraWinEditors.UltraCheckEditor>();
            chkEndPrice.Add(chkEndPrice1);
            chkEndPrice.Add(chkEndPrice2);
            chkEndPrice.Add(chkEndPrice3);
            chkEndPrice.Add(chkEndPrice4);
            chkEndPrice.Add(chkEndPrice5);

            txtEndPrice = new List<Infragistics.Win.UltraWinEditors.UltraNumericEditor>();
            txtEndPrice.Add(txtEndPrice1);
            txtEndPrice.Add(txtEndPrice2);
            txtEndPrice.Add(txtEndPrice3);
            txtEndPrice.Add(txtEndPrice4);
            txtEndPrice.Add(txtEndPrice5);

            // A failed read is swallowed and treated as no stored rows, so the dialog still opens
            // with empty editors.
            try
            {
                _priceRounding = await InitializeAsync();
            }
            catch (Exception)
            {
                _priceRounding = new PriceRoundingModel[0];
            }

            // Runs even after a failed read, so the read-only states and derived From values are
            // always set once.
            LoadPriceRounding(_priceRounding);
        }

        /// <summary>
        /// Copies stored values into all five rows when any rows exist, then recomputes derived
        /// values and editor states for every row whether or not data was loaded.
        /// </summary>
        private void LoadPriceRounding(PriceRoundingModel[] _priceRounding)
        {
            for (int a = 0; a <= 4; a++)
            {
                // An empty array skips the copy; the editors keep their designer values and only
                // the state refresh below runs.
                if (_priceRounding.Count() != 0)
                {
                    // Only row 0's From is stored in the editor; the other From values come from
                    // RangeToChanged, since those editors are read-only.
                    if(a == 0)
                        txtRangeFr[a].Value = _priceRounding[a].PriceFrom;
                    txtRangeTo[a].Value = _priceRounding[a].PriceTo;
                    chkMultiple[a].Checked = Convert.ToBoolean(_priceRounding[a].UseMultipleOfRule);
                    txtMultiple[a].Value = _priceRounding[a].MultipleOf;
                    chkEndPrice[a].Checked = Convert.ToBoolean(_priceRounding[a].UseEndsInRule);
                    txtEndPrice[a].Value = _priceRounding[a].EndsIn;
                }

                // Run in row order, because row a's From is taken from row a-1's To, which was
                // copied in the previous pass.
                RangeToChanged(a);
                MultipleChanged(a);
                EndPriceChanged(a);

            }
        }

        /// <summary>
        /// An unchecked box makes its editor read-only and grey, but the value stays and is still
        /// saved by SetValueToSave.
        /// </summary>
        private void EndPriceChanged(int Index)
        {
            if (chkEndPrice[Index].Checked)
            {
                txtEndPrice[Index].ReadOnly = false;
                txtEndPrice[Index].Appearance.BackColor = Color.White;
            }
            else
            {
                txtEndPrice[Index].ReadOnly = true;
                txtEndPrice[Index].Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Works the same way as EndPriceChanged for the multiple-of editors.
        /// </summary>
        private void MultipleChanged(int Index)
        {
            if (chkMultiple[Index].Checked)
            {
                txtMultiple[Index].ReadOnly = false;
                txtMultiple[Index].Appearance.BackColor = Color.White;
            }
            else
            {
                txtMultiple[Index].ReadOnly = true;
                txtMultiple[Index].Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Keeps each row's From equal to the previous row's To plus 0.01. With To1 = 10 and To2 =
        /// 20, calling it for index 1 sets From2 to 10.01, and calling it for index 0 also sets
        /// From2 to 10.01.
        /// </summary>
        private void RangeToChanged(int Index)
        {
            // The test uses Convert.ToInt32, so a To value that rounds to 0, such as 0.4, is
            // handled as an empty row.
            if (Convert.ToInt32(txtRangeTo[Index].Value) != 0)
            {
                if (Index > 0)
                {
                    if (Convert.ToInt32(txtRangeTo[Index-1].Value) != 0)
                    {
                        // Skipped when the previous To is zero, which leaves this From as it was.
                        txtRangeFr[Index].Value = Convert.ToDouble(txtRangeTo[Index - 1].Value) + 0.01;
                    }
                }
               // Index 4 has no next row, so this bound keeps the lookup inside the five-element
               // lists.
               if (Index < 4)
                {
                    if(Convert.ToInt32(txtRangeTo[Index + 1].Value) != 0)
                    {
                        txtRangeFr[Index + 1].Value = Convert.ToDouble(txtRangeTo[Index].Value) + 0.01;
                    }
                }
            }
            else
            {
                // An empty To clears this row's From, except row 0, whose From is typed by the
                // user, and also clears the next row's From.
                if (Index > 0)
                {
                    txtRangeFr[Index].Value = 0;
                }
                if(Index < 4)
                {
                    txtRangeFr[Index + 1].Value = 0;
                }
            }
        }

        /// <summary>
        /// Returns true to cancel validation. It recomputes the From values first, so the
        /// comparison uses the From derived from the current To values.
        /// </summary>
        private bool txtRangeToValidate(int Index)
        {
            RangeToChanged(Index);

            // Example: From2 derived as 10.01 and To2 typed as 5 gives 5 < 10.01, so the warning
            // shows. A To of 0 on rows 2 to 5 passes, because RangeToChanged has just set that
            // row's From to 0.
            if ((Convert.ToDouble(txtRangeTo[Index].Value) < Convert.ToDouble(txtRangeFr[Index].Value)))
            {
                MessageBox.Show(AppResource.TOVALCANNOTBELESSTHENFORMVAL, CentralResource.LBL_CENTRAL_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // In WinForms, setting e.Cancel to true in Validating keeps focus in the To editor
                // until the value is corrected.
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Each Validating handler passes its zero-based row index, so txtRangeTo1 passes 0.
        /// </summary>
        private void TxtRangeTo1Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(0);
        }

        private void TxtRangeTo2Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(1);
        }

        private void TxtRangeTo3Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(2);
        }

        private void TxtRangeTo4Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(3);
        }

        private void TxtRangeTo5Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = txtRangeToValidate(4);
        }

        /// <summary>
        /// Despite the async modifier there is no await, so the method runs to completion before it
        /// returns to OKClick. It builds five new models from the editors and writes them back into
        /// the field.
        /// </summary>
        private async void SetValueToSave()
        {
            // With no stored rows, five null slots are created so every model gets ID 0 below.
            if (_priceRounding.Count() == 0)
                _priceRounding = new PriceRoundingModel[5];

            for (int index = 0; index < 5; index++)
            {
                PriceRoundingModel priceR = new PriceRoundingModel();

                // The ID at the same position in the freshly read array is kept so the update
                // targets that row; a null slot gives 0.
                priceR.ID = _priceRounding[index] == null ? 0 : _priceRounding[index].ID;
                priceR.PriceFrom = Convert.ToDecimal(txtRangeFr[index].Value);
                priceR.PriceTo = Convert.ToDecimal(txtRangeTo[index].Value);
                priceR.UseMultipleOfRule = chkMultiple[index].Checked;
                priceR.MultipleOf = Convert.ToDecimal(txtMultiple[index].Value);
                priceR.UseEndsInRule = chkEndPrice[index].Checked;
                priceR.EndsIn = Convert.ToDecimal(txtEndPrice[index].Value);

                _priceRounding[index] = priceR;
            }

        }
        /// <summary>
        /// Order matters: reload the IDs, copy the editors into models, then save. Either failure
        /// shows a message and leaves the dialog open with DialogResult unset.
        /// </summary>
        private async void OKClick(object sender, EventArgs e)
        {
            try
            {
                // Re-reading here rather than reusing the Load result picks up rows added since
                // the dialog opened, which moves the save from the insert path to the update path.
                _priceRounding = await InitializeAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CentralResource.LBL_CENTRAL_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Relies on the field that InitializeAsync has just set.
            SetValueToSave();
            var message = await TrySaveOrGetErrorMessageAsync(_priceRounding);
            // A null message means every statement completed.
            if (message != null)
            {
                MessageBox.Show(message, CentralResource.LBL_CENTRAL_OPR_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Setting OK before Close is what the caller sees as a successful save.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// Writes nothing to the database.
        /// </summary>
        private void CancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads every PriceRounding row and maps it through DataMapping.Map while the reader is
        /// open inside the using block.
        /// </summary>
        private async Task<IEnumerable<PriceRoundingModel>> GetPriceRounding(SqlConnection connection)
        {
            var cmd = new SqlCommand(sqlSelectPriceRounding, connection);

            using (var rdr = await cmd.ExecuteReaderAsync())
            {
                return DataMapping.Map<PriceRoundingModel>(rdr);
            }
        }

        /// <summary>
        /// Inserts one model with a new sync GUID that has store prefix 0. The return value is
        /// ExecuteNonQuery's affected-row count; the identity from the trailing SELECT is not read.
        /// </summary>
        private int InsertPriceRoundingValues(SqlConnection connection, PriceRoundingModel model)
        {
            using (var cmd = new SqlCommand())
            {
               cmd.Connection = connection;
               cmd.CommandType = CommandType.Text;
               cmd.CommandText = sqlInsertPriceRounding;
               cmd.Parameters.AddRange(new[]
               {
                    new SqlParameter("@PriceFrom", model.PriceFrom),
                    new SqlParameter("@PriceTo", model.PriceTo),
                    new SqlParameter("@UseMultipleOfRule", model.UseMultipleOfRule),
                    new SqlParameter("@MultipleOf", model.MultipleOf),
                    new SqlParameter("@UseEndsInRule", model.UseEndsInRule),
                    new SqlParameter("@EndsIn", model.EndsIn),
                    new SqlParameter("@SyncGuid", GenerateSyncGuid(0)),
               });

                return cmd.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Overwrites the six rule columns of the row whose ID equals model.ID and returns the
        /// affected-row count.
        /// </summary>
        private int UpdatePriceRoundingValues(SqlConnection connection, PriceRoundingModel model)
        {
            using (var cmd = new SqlCommand())
            {
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sqlUpdateIntoPriceRounding;
                cmd.Parameters.AddRange(new[]
                {
                    new SqlParameter("@PriceFrom", model.PriceFrom),
                    new SqlParameter("@PriceTo", model.PriceTo),
                    new SqlParameter("@UseMultipleOfRule", model.UseMultipleOfRule),
                    new SqlParameter("@MultipleOf", model.MultipleOf),
                    new SqlParameter("@UseEndsInRule", model.UseEndsInRule),
                    new SqlParameter("@EndsIn", model.EndsIn),
                    new SqlParameter("@ID", model.ID),
                });

                return cmd.ExecuteNonQuery();
            }
        }

        public async Task<PriceRoundingModel[]> InitializeAsync()
        {
            // The connection string comes from the current session, cast to SessionRMS.
            using (var con = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
            {
                con.Open();
                var priceRounding = await GetPriceRounding(con);
                // The loaded rows are also stored in the field, not just returned. A zero-length
                // array means there are no rows. LoadPriceRounding then skips copying values into
                // the editors.
                return _priceRounding = priceRounding.ToArray();
            }
        }

        /// <summary>
        /// Returns null on success or the exception text on failure, so the caller shows a message
        /// instead of catching an exception. The parameter hides the field of the same name.
        /// </summary>
        public async Task<string> TrySaveOrGetErrorMessageAsync(PriceRoundingModel[] _priceRounding)
        {
            // Thrown outside the try, so a null array reaches the caller as an exception instead
            // of a message.
            if (_priceRounding == null)
                throw new InvalidOperationException(CentralResource.MSG_CALLCONTROLLER_ASYNCMETHOD);

            using (var con = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
            {
                try
                {
                    con.Open();

                    // An empty table takes the insert path for all models; any stored row sends
                    // every model through update by ID instead.
                    if ((await GetPriceRounding(con)).Count() == 0)
                    {
                        // Each row is written by its own command on one open connection, so an
                        // exception partway leaves earlier rows written.
                        foreach (PriceRoundingModel priceR in _priceRounding)
                        {
                            int ID = InsertPriceRoundingValues(con, priceR);
                        }
                    }
                    else
                    {
                        foreach (PriceRoundingModel priceR in _priceRounding)
                        {
                            int ID = UpdatePriceRoundingValues(con, priceR);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches open, read and write failures alike and hands back only their
                    // message.
                    return ex.Message;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a value list of the four arithmetic operator symbols, in the order plus, minus,
        /// times, divide.
        /// </summary>
        public Infragistics.Win.ValueList FillAction()
        {
            Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();

            valueList.ValueListItems.Add("+");
            valueList.ValueListItems.Add("-");
            valueList.ValueListItems.Add("*");
            valueList.ValueListItems.Add("/");

            return valueList;
        }

        /// <summary>
        /// Each item's data value is the localized display string itself, because the
        /// single-argument Add is used.
        /// </summary>
        public Infragistics.Win.ValueList FillRoundingItem()
        {
            Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();

            valueList.ValueListItems.Add(AppResource.LBL_DONT_ROUND_RESULT);
            valueList.ValueListItems.Add(AppResource.LBL_ROUND_RESULT_CONFI_RULES);
            valueList.ValueListItems.Add(AppResource.LBL_ROUND_RESULT_UP);
            valueList.ValueListItems.Add(AppResource.LBL_ROUND_RESULT_DOWN);

            return valueList;
        }

        /// <summary>
        /// The data values 1 and 2 tell the two formula scopes apart, whatever text the resources
        /// hold.
        /// </summary>
        public Infragistics.Win.ValueList FillOrderType()
        {
            Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();

            valueList.ValueListItems.Add(1, AppResource.LBL_APPLY_FORMULA_TO_THIS_SELECTION);
            valueList.ValueListItems.Add(2, AppResource.LBL_APPLY_FORMULA_TO_ALL_ROWS);

            return valueList;
        }

        /// <summary>
        /// Numbers the entries 0, 1, 2 and so on, with each key's text as the display. The
        /// numbering follows the Hashtable's enumeration order, which need not match the order the
        /// entries were added.
        /// </summary>
        public Infragistics.Win.ValueList FillPriceType(Hashtable _htfieldDetails)
        {
            Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
            int h = 0;

            foreach (DictionaryEntry entry in _htfieldDetails)
            {
                valueList.ValueListItems.Add(h, Convert.ToString(entry.Key));
                h++;
            }

            return valueList;
        }

        /// <summary>
        /// Builds a GUID whose first three hex digits hold the store ID and whose remaining digits
        /// are random. Example: storeId 26 becomes "01a", which replaces the first three characters
        /// of a new GUID string; storeId 0 gives "000".
        /// </summary>
        public static Guid GenerateSyncGuid(int storeId)
        {
            // The three-digit prefix allows 0 to 4095 (0xfff); 4096 or a negative value throws.
            if (storeId < 0 || storeId > 0xfff)
                throw new ArgumentOutOfRangeException(String.Format("The store ID has to be greater than -1 and lower than {0}. Current value: {1}", 0x1000, storeId));
            var prefix = (storeId.ToString("x").PadLeft(3, '0') ?? "");
            // A new GUID's string form is 36 characters, so dropping three and adding a
            // three-character prefix keeps a valid length for Guid.Parse.
            return Guid.Parse(prefix + Guid.NewGuid().ToString().Substring(3));
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and places the controls and wires the events. From2 to From5 are read-only
        /// because their values are derived, From1 stays editable, only the To editors validate,
        /// and Load runs OnFormLoadAsync.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblFrom = new Infragistics.Win.Misc.UltraLabel();
            this.lblTo = new Infragistics.Win.Misc.UltraLabel();
            this.lblMultipleof = new Infragistics.Win.Misc.UltraLabel();
            this.lblEndsIn = new Infragistics.Win.Misc.UltraLabel();
            this.txtRangeFrom1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeTo1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeTo2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeFrom3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeTo3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeFrom4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeTo4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeFrom5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtRangeTo5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMultiple1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtEndPrice1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMultiple2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtEndPrice2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMultiple3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtEndPrice3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMultiple4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtEndPrice4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMultiple5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtEndPrice5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkMultiple1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMultiple2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMultiple3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMultiple4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkMultiple5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEndPrice1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEndPrice2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEndPrice3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEndPrice4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkEndPrice5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.txtRangeFrom2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.txtRangeFrom1)).BeginInit();
            ((ISupportInitialize)(this.txtRangeTo1)).BeginInit();
            ((ISupportInitialize)(this.txtRangeTo2)).BeginInit();
            ((ISupportInitialize)(this.txtRangeFrom3)).BeginInit();
            ((ISupportInitialize)(this.txtRangeTo3)).BeginInit();
            ((ISupportInitialize)(this.txtRangeFrom4)).BeginInit();
            ((ISupportInitialize)(this.txtRangeTo4)).BeginInit();
            ((ISupportInitialize)(this.txtRangeFrom5)).BeginInit();
            ((ISupportInitialize)(this.txtRangeTo5)).BeginInit();
            ((ISupportInitialize)(this.txtMultiple1)).BeginInit();
            ((ISupportInitialize)(this.txtEndPrice1)).BeginInit();
            ((ISupportInitialize)(this.txtMultiple2)).BeginInit();
            ((ISupportInitialize)(this.txtEndPrice2)).BeginInit();
            ((ISupportInitialize)(this.txtMultiple3)).BeginInit();
            ((ISupportInitialize)(this.txtEndPrice3)).BeginInit();
            ((ISupportInitialize)(this.txtMultiple4)).BeginInit();
            ((ISupportInitialize)(this.txtEndPrice4)).BeginInit();
            ((ISupportInitialize)(this.txtMultiple5)).BeginInit();
            ((ISupportInitialize)(this.txtEndPrice5)).BeginInit();
            ((ISupportInitialize)(this.txtRangeFrom2)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtRangeTo5);
            this.ultraGroupBox1.Controls.Add(this.txtRangeFrom5);
            this.ultraGroupBox1.Controls.Add(this.txtRangeTo4);
            this.ultraGroupBox1.Controls.Add(this.txtRangeFrom4);
            this.ultraGroupBox1.Controls.Add(this.txtRangeTo3);
            this.ultraGroupBox1.Controls.Add(this.txtRangeFrom3);
            this.ultraGroupBox1.Controls.Add(this.txtRangeTo2);
            this.ultraGroupBox1.Controls.Add(this.txtRangeFrom2);
            this.ultraGroupBox1.Controls.Add(this.txtRangeTo1);
            this.ultraGroupBox1.Controls.Add(this.txtRangeFrom1);
            this.ultraGroupBox1.Controls.Add(this.lblTo);
            this.ultraGroupBox1.Controls.Add(this.lblFrom);
            this.ultraGroupBox1.Location = new Point(11, 5);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(245, 206);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = AppResource.FRM_PRICERND_TXT_001;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.chkEndPrice5);
            this.ultraGroupBox2.Controls.Add(this.chkEndPrice4);
            this.ultraGroupBox2.Controls.Add(this.chkEndPrice3);
            this.ultraGroupBox2.Controls.Add(this.chkEndPrice2);
            this.ultraGroupBox2.Controls.Add(this.chkEndPrice1);
            this.ultraGroupBox2.Controls.Add(this.chkMultiple5);
            this.ultraGroupBox2.Controls.Add(this.chkMultiple4);
            this.ultraGroupBox2.Controls.Add(this.chkMultiple3);
            this.ultraGroupBox2.Controls.Add(this.chkMultiple2);
            this.ultraGroupBox2.Controls.Add(this.chkMultiple1);
            this.ultraGroupBox2.Controls.Add(this.txtEndPrice5);
            this.ultraGroupBox2.Controls.Add(this.txtMultiple5);
            this.ultraGroupBox2.Controls.Add(this.txtEndPrice4);
            this.ultraGroupBox2.Controls.Add(this.txtMultiple4);
            this.ultraGroupBox2.Controls.Add(this.txtEndPrice3);
            this.ultraGroupBox2.Controls.Add(this.txtMultiple3);
            this.ultraGroupBox2.Controls.Add(this.txtEndPrice2);
            this.ultraGroupBox2.Controls.Add(this.txtMultiple2);
            this.ultraGroupBox2.Controls.Add(this.txtEndPrice1);
            this.ultraGroupBox2.Controls.Add(this.txtMultiple1);
            this.ultraGroupBox2.Controls.Add(this.lblEndsIn);
            this.ultraGroupBox2.Controls.Add(this.lblMultipleof);
            this.ultraGroupBox2.Location = new Point(262, 5);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new Size(314, 206);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = CentralResource.LBL_ROUNDEDPRICEWILLBE;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new Point(16, 24);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(100, 23);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = AppResource.FRM_PRICERND_TXT_002;
            // 
            // lblTo
            // 
            this.lblTo.Location = new Point(123, 25);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(100, 23);
            this.lblTo.TabIndex = 1;
            this.lblTo.Text = AppResource.FRM_PRICERND_TXT_003;
            // 
            // lblMultipleof
            // 
            this.lblMultipleof.Location = new Point(51, 25);
            this.lblMultipleof.Name = "lblMultipleof";
            this.lblMultipleof.Size = new Size(100, 25);
            this.lblMultipleof.TabIndex = 0;
            this.lblMultipleof.Text = AppResource.LBL_MAKE_PRICE_MULTIPLE;
            // 
            // lblEndsIn
            // 
            this.lblEndsIn.Location = new Point(208, 24);
            this.lblEndsIn.Name = "lblEndsIn";
            this.lblEndsIn.Size = new Size(100, 25);
            this.lblEndsIn.TabIndex = 1;
            this.lblEndsIn.Text = AppResource.LBL_THEN_END_PRICE_WITH;
            // 
            // txtRangeFrom1
            // 
            this.txtRangeFrom1.Location = new Point(16, 54);
            this.txtRangeFrom1.Name = "txtRangeFrom1";
            this.txtRangeFrom1.PromptChar = ' ';
            this.txtRangeFrom1.Size = new Size(100, 21);
            this.txtRangeFrom1.TabIndex = 0;
            this.txtRangeFrom1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtRangeTo1
            // 
            this.txtRangeTo1.Location = new Point(123, 54);
            this.txtRangeTo1.Name = "txtRangeTo1";
            this.txtRangeTo1.PromptChar = ' ';
            this.txtRangeTo1.Size = new Size(100, 21);
            this.txtRangeTo1.TabIndex = 1;
            this.txtRangeTo1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeTo1.Validating += new CancelEventHandler(this.TxtRangeTo1Validating);
            // 
            // txtRangeTo2
            // 
            this.txtRangeTo2.Location = new Point(123, 82);
            this.txtRangeTo2.Name = "txtRangeTo2";
            this.txtRangeTo2.PromptChar = ' ';
            this.txtRangeTo2.Size = new Size(100, 21);
            this.txtRangeTo2.TabIndex = 7;
            this.txtRangeTo2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeTo2.Validating += new CancelEventHandler(this.TxtRangeTo2Validating);
            // 
            // txtRangeFrom3
            // 
            this.txtRangeFrom3.Location = new Point(16, 110);
            this.txtRangeFrom3.Name = "txtRangeFrom3";
            this.txtRangeFrom3.PromptChar = ' ';
            this.txtRangeFrom3.Size = new Size(100, 21);
            this.txtRangeFrom3.TabIndex = 12;
            this.txtRangeFrom3.ReadOnly = true;
            this.txtRangeFrom3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtRangeTo3
            // 
            this.txtRangeTo3.Location = new Point(123, 110);
            this.txtRangeTo3.Name = "txtRangeTo3";
            this.txtRangeTo3.PromptChar = ' ';
            this.txtRangeTo3.Size = new Size(100, 21);
            this.txtRangeTo3.TabIndex = 13;
            this.txtRangeTo3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeTo3.Validating += new CancelEventHandler(this.TxtRangeTo3Validating);
            // 
            // txtRangeFrom4
            // 
            this.txtRangeFrom4.Location = new Point(16, 138);
            this.txtRangeFrom4.Name = "txtRangeFrom4";
            this.txtRangeFrom4.PromptChar = ' ';
            this.txtRangeFrom4.Size = new Size(100, 21);
            this.txtRangeFrom4.TabIndex = 18;
            this.txtRangeFrom4.ReadOnly = true;
            this.txtRangeFrom4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtRangeTo4
            // 
            this.txtRangeTo4.Location = new Point(123, 138);
            this.txtRangeTo4.Name = "txtRangeTo4";
            this.txtRangeTo4.PromptChar = ' ';
            this.txtRangeTo4.Size = new Size(100, 21);
            this.txtRangeTo4.TabIndex = 19;
            this.txtRangeTo4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeTo4.Validating += new CancelEventHandler(this.TxtRangeTo4Validating);
            // 
            // txtRangeFrom5
            // 
            this.txtRangeFrom5.Location = new Point(16, 166);
            this.txtRangeFrom5.Name = "txtRangeFrom5";
            this.txtRangeFrom5.PromptChar = ' ';
            this.txtRangeFrom5.Size = new Size(100, 21);
            this.txtRangeFrom5.TabIndex = 24;
            this.txtRangeFrom5.ReadOnly = true;
            this.txtRangeFrom5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtRangeTo5
            // 
            this.txtRangeTo5.Location = new Point(123, 166);
            this.txtRangeTo5.Name = "txtRangeTo5";
            this.txtRangeTo5.PromptChar = ' ';
            this.txtRangeTo5.Size = new Size(100, 21);
            this.txtRangeTo5.TabIndex = 25;
            this.txtRangeTo5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRangeTo5.Validating += new CancelEventHandler(this.TxtRangeTo5Validating);
            // 
            // txtMultiple1
            // 
            this.txtMultiple1.Location = new Point(51, 54);
            this.txtMultiple1.Name = "txtMultiple1";
            this.txtMultiple1.PromptChar = ' ';
            this.txtMultiple1.Size = new Size(100, 21);
            this.txtMultiple1.TabIndex = 3;
            this.txtMultiple1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtEndPrice1
            // 
            this.txtEndPrice1.Location = new Point(208, 54);
            this.txtEndPrice1.Name = "txtEndPrice1";
            this.txtEndPrice1.PromptChar = ' ';
            this.txtEndPrice1.Size = new Size(100, 21);
            this.txtEndPrice1.TabIndex = 5;
            this.txtEndPrice1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtMultiple2
            // 
            this.txtMultiple2.Location = new Point(51, 82);
            this.txtMultiple2.Name = "txtMultiple2";
            this.txtMultiple2.PromptChar = ' ';
            this.txtMultiple2.Size = new Size(100, 21);
            this.txtMultiple2.TabIndex = 9;
            this.txtMultiple2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtEndPrice2
            // 
            this.txtEndPrice2.Location = new Point(208, 82);
            this.txtEndPrice2.Name = "txtEndPrice2";
            this.txtEndPrice2.PromptChar = ' ';
            this.txtEndPrice2.Size = new Size(100, 21);
            this.txtEndPrice2.TabIndex = 11;
            this.txtEndPrice2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtMultiple3
            // 
            this.txtMultiple3.Location = new Point(51, 110);
            this.txtMultiple3.Name = "txtMultiple3";
            this.txtMultiple3.PromptChar = ' ';
            this.txtMultiple3.Size = new Size(100, 21);
            this.txtMultiple3.TabIndex = 15;
            this.txtMultiple3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtEndPrice3
            // 
            this.txtEndPrice3.Location = new Point(208, 110);
            this.txtEndPrice3.Name = "txtEndPrice3";
            this.txtEndPrice3.PromptChar = ' ';
            this.txtEndPrice3.Size = new Size(100, 21);
            this.txtEndPrice3.TabIndex = 17;
            this.txtEndPrice3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtMultiple4
            // 
            this.txtMultiple4.Location = new Point(51, 138);
            this.txtMultiple4.Name = "txtMultiple4";
            this.txtMultiple4.PromptChar = ' ';
            this.txtMultiple4.Size = new Size(100, 21);
            this.txtMultiple4.TabIndex = 21;
            this.txtMultiple4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtEndPrice4
            // 
            this.txtEndPrice4.Location = new Point(208, 138);
            this.txtEndPrice4.Name = "txtEndPrice4";
            this.txtEndPrice4.PromptChar = ' ';
            this.txtEndPrice4.Size = new Size(100, 21);
            this.txtEndPrice4.TabIndex = 23;
            this.txtEndPrice4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtMultiple5
            // 
            this.txtMultiple5.Location = new Point(51, 166);
            this.txtMultiple5.Name = "txtMultiple5";
            this.txtMultiple5.PromptChar = ' ';
            this.txtMultiple5.Size = new Size(100, 21);
            this.txtMultiple5.TabIndex = 27;
            this.txtMultiple5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // txtEndPrice5
            // 
            this.txtEndPrice5.Location = new Point(208, 166);
            this.txtEndPrice5.Name = "txtEndPrice5";
            this.txtEndPrice5.PromptChar = ' ';
            this.txtEndPrice5.Size = new Size(100, 21);
            this.txtEndPrice5.TabIndex = 29;
            this.txtEndPrice5.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // chkMultiple1
            // 
            this.chkMultiple1.AutoSize = true;
            this.chkMultiple1.Location = new Point(21, 54);
            this.chkMultiple1.Name = "chkMultiple1";
            this.chkMultiple1.Size = new Size(15, 14);
            this.chkMultiple1.TabIndex = 2;
            this.chkMultiple1.CheckedChanged += new EventHandler(this.ChkMultiple1CheckedChanged);
            // 
            // chkMultiple2
            // 
            this.chkMultiple2.AutoSize = true;
            this.chkMultiple2.Location = new Point(21, 82);
            this.chkMultiple2.Name = "chkMultiple2";
            this.chkMultiple2.Size = new Size(15, 14);
            this.chkMultiple2.TabIndex = 8;
            this.chkMultiple2.CheckedChanged += new EventHandler(this.ChkMultiple2CheckedChanged);
            // 
            // chkMultiple3
            // 
            this.chkMultiple3.AutoSize = true;
            this.chkMultiple3.Location = new Point(21, 110);
            this.chkMultiple3.Name = "chkMultiple3";
            this.chkMultiple3.Size = new Size(15, 14);
            this.chkMultiple3.TabIndex = 14;
            this.chkMultiple3.CheckedChanged += new EventHandler(this.ChkMultiple3CheckedChanged);
            // 
            // chkMultiple4
            // 
            this.chkMultiple4.AutoSize = true;
            this.chkMultiple4.Location = new Point(21, 138);
            this.chkMultiple4.Name = "chkMultiple4";
            this.chkMultiple4.Size = new Size(15, 14);
            this.chkMultiple4.TabIndex = 20;
            this.chkMultiple4.CheckedChanged += new EventHandler(this.ChkMultiple4CheckedChanged);
            // 
            // chkMultiple5
            // 
            this.chkMultiple5.AutoSize = true;
            this.chkMultiple5.Location = new Point(21, 166);
            this.chkMultiple5.Name = "chkMultiple5";
            this.chkMultiple5.Size = new Size(15, 14);
            this.chkMultiple5.TabIndex = 26;
            this.chkMultiple5.CheckedChanged += new EventHandler(this.ChkMultiple5CheckedChanged);
            // 
            // chkEndPrice1
            // 
            this.chkEndPrice1.AutoSize = true;
            this.chkEndPrice1.Location = new Point(172, 54);
            this.chkEndPrice1.Name = "chkEndPrice1";
            this.chkEndPrice1.Size = new Size(15, 14);
            this.chkEndPrice1.TabIndex = 3;
            this.chkEndPrice1.CheckedChanged += new EventHandler(this.ChkEndPrice1CheckedChanged);
            // 
            // chkEndPrice2
            // 
            this.chkEndPrice2.AutoSize = true;
            this.chkEndPrice2.Location = new Point(172, 82);
            this.chkEndPrice2.Name = "chkEndPrice2";
            this.chkEndPrice2.Size = new Size(15, 14);
            this.chkEndPrice2.TabIndex = 10;
            this.chkEndPrice2.CheckedChanged += new EventHandler(this.ChkEndPrice2CheckedChanged);
            // 
            // chkEndPrice3
            // 
            this.chkEndPrice3.AutoSize = true;
            this.chkEndPrice3.Location = new Point(172, 110);
            this.chkEndPrice3.Name = "chkEndPrice3";
            this.chkEndPrice3.Size = new Size(15, 14);
            this.chkEndPrice3.TabIndex = 16;
            this.chkEndPrice3.CheckedChanged += new EventHandler(this.ChkEndPrice3CheckedChanged);
            // 
            // chkEndPrice4
            // 
            this.chkEndPrice4.AutoSize = true;
            this.chkEndPrice4.Location = new Point(172, 138);
            this.chkEndPrice4.Name = "chkEndPrice4";
            this.chkEndPrice4.Size = new Size(15, 14);
            this.chkEndPrice4.TabIndex = 22;
            this.chkEndPrice4.CheckedChanged += new EventHandler(this.ChkEndPrice4CheckedChanged);
            // 
            // chkEndPrice5
            // 
            this.chkEndPrice5.AutoSize = true;
            this.chkEndPrice5.Location = new Point(172, 166);
            this.chkEndPrice5.Name = "chkEndPrice5";
            this.chkEndPrice5.Size = new Size(15, 14);
            this.chkEndPrice5.TabIndex = 28;
            this.chkEndPrice5.CheckedChanged += new EventHandler(this.ChkEndPrice5CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(413, 217);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = AppResource.BTN_OK;
            this.btnOK.Click += new EventHandler(this.OKClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(501, 217);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = AppResource.BTN_CANCEL;
            this.btnCancel.Click += new EventHandler(this.CancelClick);
            // 
            // txtRangeFrom2
            // 
            this.txtRangeFrom2.Location = new Point(16, 82);
            this.txtRangeFrom2.Name = "txtRangeFrom2";
            this.txtRangeFrom2.PromptChar = ' ';
            this.txtRangeFrom2.Size = new Size(100, 21);
            this.txtRangeFrom2.TabIndex = 6;
            this.txtRangeFrom2.ReadOnly = true;
            this.txtRangeFrom2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // RoundingRulesDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(583, 248);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPriceRoundingRules";
            this.Load += new EventHandler(this.OnFormLoadAsync);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = CentralResource.LBL_PRICEROUNDINGRULES;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            ((ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((ISupportInitialize)(this.txtRangeFrom1)).EndInit();
            ((ISupportInitialize)(this.txtRangeTo1)).EndInit();
            ((ISupportInitialize)(this.txtRangeTo2)).EndInit();
            ((ISupportInitialize)(this.txtRangeFrom3)).EndInit();
            ((ISupportInitialize)(this.txtRangeTo3)).EndInit();
            ((ISupportInitialize)(this.txtRangeFrom4)).EndInit();
            ((ISupportInitialize)(this.txtRangeTo4)).EndInit();
            ((ISupportInitialize)(this.txtRangeFrom5)).EndInit();
            ((ISupportInitialize)(this.txtRangeTo5)).EndInit();
            ((ISupportInitialize)(this.txtMultiple1)).EndInit();
            ((ISupportInitialize)(this.txtEndPrice1)).EndInit();
            ((ISupportInitialize)(this.txtMultiple2)).EndInit();
            ((ISupportInitialize)(this.txtEndPrice2)).EndInit();
            ((ISupportInitialize)(this.txtMultiple3)).EndInit();
            ((ISupportInitialize)(this.txtEndPrice3)).EndInit();
            ((ISupportInitialize)(this.txtMultiple4)).EndInit();
            ((ISupportInitialize)(this.txtEndPrice4)).EndInit();
            ((ISupportInitialize)(this.txtMultiple5)).EndInit();
            ((ISupportInitialize)(this.txtEndPrice5)).EndInit();
            ((ISupportInitialize)(this.txtRangeFrom2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
