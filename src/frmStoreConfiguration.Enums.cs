namespace MELDADEX.POP
{
    /// <summary>
    /// フォーム：ストア設定
    /// </summary>
    public partial class frmStoreConfiguration : MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        #region 列挙型プロパティ
        /// <summary>List of posible values for the Tax Calculation per item
        /// </summary>
        private enum EnumTaxPerItem
        {
            /// <summary>
            /// Zero means no per-item tax calculation, so a default value of this type means off.
            /// </summary>
            None = 0,
            DestinationTax = 1,
        }

        /// <summary>List of posible values for the Code field to use
        /// depending of country selection during Tax Calculation per item
        /// </summary>
        private enum EnumCustFielsOnTaxMatching
        {
            None = 0,
            State = 1,
            Country = 2,
            ZipCode = 3,
            City = 4,
            /// <summary>
            /// Each ShipTo value is its plain counterpart plus four, for example State 1 and
            /// ShipToState 5.
            /// </summary>
            ShipToState = 5,
            ShipToCountry = 6,
            ShipToZipCode = 7,
            ShipToCity = 8
        }

        /// <summary>List of posible values for setting User Code Length min and max on "LoginID"
        /// </summary>
        private enum EnumLCodeLengthCheck
        {
            minimum = 0,
            maximum = 1
        }

        /// <summary>List of posible values for the Accounting Informationse
        /// </summary>
        private enum EnumAccountingInformation
        {
            None = 0,
            /// <summary>
            /// RMSXML is 9, not 1, so conversions from integers must use these explicit values
            /// rather than declaration order.
            /// </summary>
            RMSXML = 9
        }
        #endregion
    }
}
