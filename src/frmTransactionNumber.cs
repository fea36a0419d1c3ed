/*
 * A dialog asks for the next transaction number and is pre-filled with the value passed in. Accept
 * parses the text and rejects anything that is not a positive integer. It then hands the number to
 * the business rule. A ValidationException from the rule is shown, and focus returns to the field.
 */
using System;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms;

namespace MELDADEX.POP
{
    /// <summary>
    /// Sets the number the next sales transaction takes, starting from the number after the last
    /// one used; it must follow the last one.
    /// </summary>
    public class frmTransactionNumber : frmSimpleDialog
    {
        private readonly boTransactionOperations _rule;
        private UltraTextEditor txtNumber;

        public frmTransactionNumber(boTransactionOperations rule, int nextNumber)
        {
            _rule = rule;
            Text = "Next Transaction Number";
            txtNumber = AddField("Next transaction number", new UltraTextEditor { Name = "txtNumber", Text = nextNumber.ToString(CultureInfo.CurrentCulture) });
        }

        protected override bool Accept()
        {
            int l_Next;
            // NumberStyles.Integer allows a sign and surrounding spaces but no group separators.
            // So "1,000" fails, and "-5" parses but then fails the greater-than-zero test.
            if (!int.TryParse(txtNumber.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out l_Next) || l_Next <= 0)
            {
                GlobalRMS.HandleValidation(AppResource.NEXT_NUMBER_IS_NOT_A_VALID_NUMBER);
                txtNumber.Focus();
                return false;
            }
            try
            {
                _rule.SetNextTransactionNumber(l_Next);
                return true;
            }
            catch (ValidationException ex)
            {
                GlobalRMS.HandleValidation(ex.Message);
                txtNumber.Focus();
                return false;
            }
        }
    }
}
