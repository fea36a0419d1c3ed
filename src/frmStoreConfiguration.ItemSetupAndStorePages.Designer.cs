using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
    public partial class frmStoreConfiguration: MELDADEX.RMSPOP.Forms.Base.frmBaseCard
    {
        private void InitializeComponentPart3()
        {
            this.pnlAutoMode.Name = "pnlAutoMode";
            this.pnlAutoMode.Size = new System.Drawing.Size(836, 508);
            this.pnlAutoMode.TabIndex = 27;
            // 
            // ctLItemLookupCode
            // 
            this.ctLItemLookupCode.BackColor = System.Drawing.Color.Transparent;
            this.ctLItemLookupCode.ButtonRight = false;
            this.ctLItemLookupCode.Caption = "Item LookUp Code";
            this.ctLItemLookupCode.Code = true;
            this.ctLItemLookupCode.Location = new System.Drawing.Point(25, 20);
            this.ctLItemLookupCode.Mask = "";
            this.ctLItemLookupCode.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctLItemLookupCode.Name = "ctLItemLookupCode";
            this.ctLItemLookupCode.Size = new System.Drawing.Size(468, 27);
            this.ctLItemLookupCode.TabIndex = 18;
            this.ctLItemLookupCode.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;
            // 
            // ctlChildDiscription
            // 
            this.ctlChildDiscription.BackColor = System.Drawing.Color.Transparent;
            this.ctlChildDiscription.ButtonRight = false;
            this.ctlChildDiscription.Caption = "Child Description";
            this.ctlChildDiscription.Code = false;
            this.ctlChildDiscription.Location = new System.Drawing.Point(25, 251);
            this.ctlChildDiscription.Mask = null;
            this.ctlChildDiscription.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlChildDiscription.Name = "ctlChildDiscription";
            this.ctlChildDiscription.Size = new System.Drawing.Size(468, 27);
            this.ctlChildDiscription.TabIndex = 26;
            this.ctlChildDiscription.type = MELDADEX.POP.ControlLine.EnumOnt.strings;
            // 
            // ctlDescription
            // 
            this.ctlDescription.BackColor = System.Drawing.Color.Transparent;
            this.ctlDescription.ButtonRight = false;
            this.ctlDescription.Caption = "Description";
            this.ctlDescription.Code = false;
            this.ctlDescription.Location = new System.Drawing.Point(25, 50);
            this.ctlDescription.Mask = null;
            this.ctlDescription.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlDescription.Name = "ctlDescription";
            this.ctlDescription.Size = new System.Drawing.Size(468, 27);
            this.ctlDescription.TabIndex = 19;
            this.ctlDescription.type = MELDADEX.POP.ControlLine.EnumOnt.strings;
            // 
            // ctlChildLCode
            // 
            this.ctlChildLCode.BackColor = System.Drawing.Color.Transparent;
            this.ctlChildLCode.ButtonRight = false;
            this.ctlChildLCode.Caption = "Child Lookup Code";
            this.ctlChildLCode.Code = true;
            this.ctlChildLCode.Location = new System.Drawing.Point(25, 223);
            this.ctlChildLCode.Mask = null;
            this.ctlChildLCode.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlChildLCode.Name = "ctlChildLCode";
            this.ctlChildLCode.Size = new System.Drawing.Size(468, 27);
            this.ctlChildLCode.TabIndex = 25;
            this.ctlChildLCode.type = MELDADEX.POP.ControlLine.EnumOnt.chars;
            // 
            // ctlExtDiscription
            // 
            this.ctlExtDiscription.BackColor = System.Drawing.Color.Transparent;
            this.ctlExtDiscription.ButtonRight = false;
            this.ctlExtDiscription.Caption = "Ext. Description";
            this.ctlExtDiscription.Code = false;
            this.ctlExtDiscription.Location = new System.Drawing.Point(25, 78);
            this.ctlExtDiscription.Mask = null;
            this.ctlExtDiscription.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlExtDiscription.Name = "ctlExtDiscription";
            this.ctlExtDiscription.Size = new System.Drawing.Size(468, 27);
            this.ctlExtDiscription.TabIndex = 20;
            this.ctlExtDiscription.type = MELDADEX.POP.ControlLine.EnumOnt.strings;
            // 
            // ctlSDesc3
            // 
            this.ctlSDesc3.BackColor = System.Drawing.Color.Transparent;
            this.ctlSDesc3.ButtonRight = false;
            this.ctlSDesc3.Caption = "Sub Description 3";
            this.ctlSDesc3.Code = false;
            this.ctlSDesc3.Location = new System.Drawing.Point(25, 194);
            this.ctlSDesc3.Mask = null;
            this.ctlSDesc3.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlSDesc3.Name = "ctlSDesc3";
            this.ctlSDesc3.Size = new System.Drawing.Size(468, 27);
            this.ctlSDesc3.TabIndex = 24;
            this.ctlSDesc3.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;

            // 
            // ctlBinLocation
            // 
            this.ctlBinLocation.BackColor = System.Drawing.Color.Transparent;
            this.ctlBinLocation.ButtonRight = false;
            this.ctlBinLocation.Caption = "Bin Location";
            this.ctlBinLocation.Code = false;
            this.ctlBinLocation.Location = new System.Drawing.Point(25, 109);
            this.ctlBinLocation.Mask = null;
            this.ctlBinLocation.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlBinLocation.Name = "ctlBinLocation";
            this.ctlBinLocation.Size = new System.Drawing.Size(468, 27);
            this.ctlBinLocation.TabIndex = 21;
            this.ctlBinLocation.type = MELDADEX.POP.ControlLine.EnumOnt.strings;
            // 
            // ctlSDesc2
            // 
            this.ctlSDesc2.BackColor = System.Drawing.Color.Transparent;
            this.ctlSDesc2.ButtonRight = false;
            this.ctlSDesc2.Caption = "Sub Description 2";
            this.ctlSDesc2.Code = false;
            this.ctlSDesc2.Location = new System.Drawing.Point(25, 166);
            this.ctlSDesc2.Mask = null;
            this.ctlSDesc2.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlSDesc2.Name = "ctlSDesc2";
            this.ctlSDesc2.Size = new System.Drawing.Size(468, 27);
            this.ctlSDesc2.TabIndex = 23;
            this.ctlSDesc2.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;
            // 
            // ctlSDesc1
            // 
            this.ctlSDesc1.BackColor = System.Drawing.Color.Transparent;
            this.ctlSDesc1.ButtonRight = false;
            this.ctlSDesc1.Caption = "Sub Description 1";
            this.ctlSDesc1.Code = false;
            this.ctlSDesc1.Location = new System.Drawing.Point(25, 138);
            this.ctlSDesc1.Mask = null;
            this.ctlSDesc1.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlSDesc1.Name = "ctlSDesc1";
            this.ctlSDesc1.Size = new System.Drawing.Size(468, 27);
            this.ctlSDesc1.TabIndex = 22;
            this.ctlSDesc1.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;
            // 
            // ultraTabPageControl16
            // 
            this.ultraTabPageControl16.Controls.Add(this.pnlMatrix);
            this.ultraTabPageControl16.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            this.ultraTabPageControl16.Size = new System.Drawing.Size(836, 508);

            // 
            // pnlMatrix
            // 
            this.pnlMatrix.Controls.Add(this.ctlILCodeMatrix);
            this.pnlMatrix.Controls.Add(this.ctlAttLookupCode);
            this.pnlMatrix.Controls.Add(this.lblLookupCodeAtt);
            this.pnlMatrix.Controls.Add(this.ctlMatrixDesc);
            this.pnlMatrix.Controls.Add(this.ctlDescriptionMatrix);
            this.pnlMatrix.Controls.Add(this.ctlMatrixLookupCode);
            this.pnlMatrix.Controls.Add(this.ctlExtDescriptionMatrix);
            this.pnlMatrix.Controls.Add(this.ctlSDescMatrix3);
            this.pnlMatrix.Controls.Add(this.ctlBinLocationMatrix);
            this.pnlMatrix.Controls.Add(this.ctlSDescMatrix2);
            this.pnlMatrix.Controls.Add(this.ctlSDescMatrix1);
            this.pnlMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMatrix.Location = new System.Drawing.Point(0, 0);
            this.pnlMatrix.Name = "pnlMatrix";
            this.pnlMatrix.Size = new System.Drawing.Size(836, 508);
            this.pnlMatrix.TabIndex = 31;
            // 
            // ctlILCodeMatrix
            // 
            this.ctlILCodeMatrix.BackColor = System.Drawing.Color.Transparent;
            this.ctlILCodeMatrix.ButtonRight = false;
            this.ctlILCodeMatrix.Caption = "Item Lookup Code";
            this.ctlILCodeMatrix.Code = true;
            this.ctlILCodeMatrix.Location = new System.Drawing.Point(26, 14);
            this.ctlILCodeMatrix.Mask = null;
            this.ctlILCodeMatrix.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlILCodeMatrix.Name = "ctlILCodeMatrix";
            this.ctlILCodeMatrix.Size = new System.Drawing.Size(466, 27);
            this.ctlILCodeMatrix.TabIndex = 21;
            this.ctlILCodeMatrix.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;
            // 
            // ctlAttLookupCode
            // 
            this.ctlAttLookupCode.BackColor = System.Drawing.Color.Transparent;
            this.ctlAttLookupCode.ButtonRight = false;
            this.ctlAttLookupCode.Caption = "Attribute Lookup Code";
            this.ctlAttLookupCode.Code = true;
            this.ctlAttLookupCode.Location = new System.Drawing.Point(26, 263);
            this.ctlAttLookupCode.Mask = null;
            this.ctlAttLookupCode.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlAttLookupCode.Name = "ctlAttLookupCode";
            this.ctlAttLookupCode.Size = new System.Drawing.Size(347, 27);
            this.ctlAttLookupCode.TabIndex = 30;
            this.ctlAttLookupCode.type = MELDADEX.POP.ControlLine.EnumOnt.pA;
            // 
            // lblLookupCodeAtt
            // 
            this.lblLookupCodeAtt.Location = new System.Drawing.Point(381, 270);
            this.lblLookupCodeAtt.Name = "lblLookupCodeAtt";
            this.lblLookupCodeAtt.Size = new System.Drawing.Size(111, 18);
            this.lblLookupCodeAtt.TabIndex = 20;
            this.lblLookupCodeAtt.Text = "(%P/A%T)";
            // 
            // ctlMatrixDesc
            // 
            this.ctlMatrixDesc.BackColor = System.Drawing.Color.Transparent;
            this.ctlMatrixDesc.ButtonRight = false;
            this.ctlMatrixDesc.Caption = "Matrix Description";
            this.ctlMatrixDesc.Code = false;
            this.ctlMatrixDesc.Location = new System.Drawing.Point(26, 236);
            this.ctlMatrixDesc.Mask = null;
            this.ctlMatrixDesc.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlMatrixDesc.Name = "ctlMatrixDesc";
            this.ctlMatrixDesc.Size = new System.Drawing.Size(466, 27);
            this.ctlMatrixDesc.TabIndex = 29;
            this.ctlMatrixDesc.type = MELDADEX.POP.ControlLine.EnumOnt.chars;
            // 
            // ctlDescriptionMatrix
            // 
            this.ctlDescriptionMatrix.BackColor = System.Drawing.Color.Transparent;
            this.ctlDescriptionMatrix.ButtonRight = false;
            this.ctlDescriptionMatrix.Caption = "Description";
            this.ctlDescriptionMatrix.Code = false;
            this.ctlDescriptionMatrix.Location = new System.Drawing.Point(26, 41);
            this.ctlDescriptionMatrix.Mask = null;
            this.ctlDescriptionMatrix.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlDescriptionMatrix.Name = "ctlDescriptionMatrix";
            this.ctlDescriptionMatrix.Size = new System.Drawing.Size(466, 27);
            this.ctlDescriptionMatrix.TabIndex = 22;
            this.ctlDescriptionMatrix.type = MELDADEX.POP.ControlLine.EnumOnt.strings;
            // 
            // ctlMatrixLookupCode
            // 
            this.ctlMatrixLookupCode.BackColor = System.Drawing.Color.Transparent;
            this.ctlMatrixLookupCode.ButtonRight = false;
            this.ctlMatrixLookupCode.Caption = "Matrix Lookup Code";
            this.ctlMatrixLookupCode.Code = true;
            this.ctlMatrixLookupCode.Location = new System.Drawing.Point(26, 208);
            this.ctlMatrixLookupCode.Mask = null;
            this.ctlMatrixLookupCode.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlMatrixLookupCode.Name = "ctlMatrixLookupCode";
            this.ctlMatrixLookupCode.Size = new System.Drawing.Size(466, 27);
            this.ctlMatrixLookupCode.TabIndex = 28;
            this.ctlMatrixLookupCode.type = MELDADEX.POP.ControlLine.EnumOnt.chars;
            // 
            // ctlExtDescriptionMatrix
            // 
            this.ctlExtDescriptionMatrix.BackColor = System.Drawing.Color.Transparent;
            this.ctlExtDescriptionMatrix.ButtonRight = false;
            this.ctlExtDescriptionMatrix.Caption = "Ext. Description";
            this.ctlExtDescriptionMatrix.Code = false;
            this.ctlExtDescriptionMatrix.Location = new System.Drawing.Point(26, 69);
            this.ctlExtDescriptionMatrix.Mask = null;
            this.ctlExtDescriptionMatrix.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlExtDescriptionMatrix.Name = "ctlExtDescriptionMatrix";
            this.ctlExtDescriptionMatrix.Size = new System.Drawing.Size(466, 27);
            this.ctlExtDescriptionMatrix.TabIndex = 23;
            this.ctlExtDescriptionMatrix.type = MELDADEX.POP.ControlLine.EnumOnt.strings;
            // 
            // ctlSDescMatrix3
            // 
            this.ctlSDescMatrix3.BackColor = System.Drawing.Color.Transparent;
            this.ctlSDescMatrix3.ButtonRight = false;
            this.ctlSDescMatrix3.Caption = "Sub Description 3";
            this.ctlSDescMatrix3.Code = false;
            this.ctlSDescMatrix3.Location = new System.Drawing.Point(26, 180);
            this.ctlSDescMatrix3.Mask = null;
            this.ctlSDescMatrix3.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlSDescMatrix3.Name = "ctlSDescMatrix3";
            this.ctlSDescMatrix3.Size = new System.Drawing.Size(466, 27);
            this.ctlSDescMatrix3.TabIndex = 27;
            this.ctlSDescMatrix3.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;
            // 
            // ctlBinLocationMatrix
            // 
            this.ctlBinLocationMatrix.BackColor = System.Drawing.Color.Transparent;
            this.ctlBinLocationMatrix.ButtonRight = false;
            this.ctlBinLocationMatrix.Caption = "Bin Location";
            this.ctlBinLocationMatrix.Code = false;
            this.ctlBinLocationMatrix.Location = new System.Drawing.Point(26, 96);
            this.ctlBinLocationMatrix.Mask = null;
            this.ctlBinLocationMatrix.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlBinLocationMatrix.Name = "ctlBinLocationMatrix";
            this.ctlBinLocationMatrix.Size = new System.Drawing.Size(466, 27);
            this.ctlBinLocationMatrix.TabIndex = 24;
            this.ctlBinLocationMatrix.type = MELDADEX.POP.ControlLine.EnumOnt.strings;
            // 
            // ctlSDescMatrix2
            // 
            this.ctlSDescMatrix2.BackColor = System.Drawing.Color.Transparent;
            this.ctlSDescMatrix2.ButtonRight = false;
            this.ctlSDescMatrix2.Caption = "Sub Description 2";
            this.ctlSDescMatrix2.Code = false;
            this.ctlSDescMatrix2.Location = new System.Drawing.Point(26, 152);
            this.ctlSDescMatrix2.Mask = null;
            this.ctlSDescMatrix2.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlSDescMatrix2.Name = "ctlSDescMatrix2";
            this.ctlSDescMatrix2.Size = new System.Drawing.Size(466, 27);
            this.ctlSDescMatrix2.TabIndex = 26;
            this.ctlSDescMatrix2.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;
            // 
            // ctlSDescMatrix1
            // 
            this.ctlSDescMatrix1.BackColor = System.Drawing.Color.Transparent;
            this.ctlSDescMatrix1.ButtonRight = false;
            this.ctlSDescMatrix1.Caption = "Sub Description 1";
            this.ctlSDescMatrix1.Code = false;
            this.ctlSDescMatrix1.Location = new System.Drawing.Point(26, 124);
            this.ctlSDescMatrix1.Mask = null;
            this.ctlSDescMatrix1.MinimumSize = new System.Drawing.Size(194, 25);
            this.ctlSDescMatrix1.Name = "ctlSDescMatrix1";
            this.ctlSDescMatrix1.Size = new System.Drawing.Size(466, 27);
            this.ctlSDescMatrix1.TabIndex = 25;
            this.ctlSDescMatrix1.type = MELDADEX.POP.ControlLine.EnumOnt.decimals;


            // 
            // ultraTabPageControl17
            // 
            this.ultraTabPageControl17.Controls.Add(this.panel8);
            this.ultraTabPageControl17.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl17.Name = "ultraTabPageControl17";
            this.ultraTabPageControl17.Size = new System.Drawing.Size(836, 508);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblTax);
            this.panel8.Controls.Add(this.txtSuppTaxRate);
            this.panel8.Controls.Add(this.lblBarcode);
            this.panel8.Controls.Add(this.cmbBarCode);
            this.panel8.Controls.Add(this.lblSuppTaxRate);
            this.panel8.Controls.Add(this.cmbTax);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(836, 508);
            this.panel8.TabIndex = 6;
            // 
            // lblTax
            // 
            var appearance31 = new Infragistics.Win.Appearance();
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.lblTax.Appearance = appearance31;
            this.lblTax.Location = new System.Drawing.Point(15, 18);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(170, 23);
            this.lblTax.TabIndex = 0;
            this.lblTax.Text = "Tax:";
            // 
            // txtSuppTaxRate
            // 
            this.txtSuppTaxRate.FormatString = "";
            this.txtSuppTaxRate.Location = new System.Drawing.Point(191, 75);
            this.txtSuppTaxRate.Name = "txtSuppTaxRate";
            this.txtSuppTaxRate.PromptChar = ' ';
            this.txtSuppTaxRate.Size = new System.Drawing.Size(202, 21);
            this.txtSuppTaxRate.TabIndex = 5;
            // 
            // lblBarcode
            // 
            var appearance32 = new Infragistics.Win.Appearance();
            appearance32.BackColor = System.Drawing.Color.Transparent;
            this.lblBarcode.Appearance = appearance32;
            this.lblBarcode.Location = new System.Drawing.Point(15, 47);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(170, 23);
            this.lblBarcode.TabIndex = 1;
            this.lblBarcode.Text = "Barcode:";
            // 
            // cmbBarCode
            // 
            this.cmbBarCode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbBarCode.Location = new System.Drawing.Point(191, 47);
            this.cmbBarCode.Name = "cmbBarCode";
            this.cmbBarCode.Size = new System.Drawing.Size(202, 21);
            this.cmbBarCode.TabIndex = 4;
            // 
            // lblSuppTaxRate
            // 
            var appearance33 = new Infragistics.Win.Appearance();
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.lblSuppTaxRate.Appearance = appearance33;
            this.lblSuppTaxRate.Location = new System.Drawing.Point(15, 74);
            this.lblSuppTaxRate.Name = "lblSuppTaxRate";
            this.lblSuppTaxRate.Size = new System.Drawing.Size(170, 23);
            this.lblSuppTaxRate.TabIndex = 2;
            this.lblSuppTaxRate.Text = "Supplier Tax Rate:";
            // 
            // cmbTax
            // 
            this.cmbTax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbTax.Location = new System.Drawing.Point(191, 19);
            this.cmbTax.Name = "cmbTax";
            this.cmbTax.Size = new System.Drawing.Size(202, 21);
            this.cmbTax.TabIndex = 3;
            // 
            // ultraTabPageControl20
            // 
            this.ultraTabPageControl20.Controls.Add(this.ctlUserFields1);
            this.ultraTabPageControl20.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl20.Name = "ultraTabPageControl20";
            this.ultraTabPageControl20.Size = new System.Drawing.Size(836, 508);
            // 
            // ctlUserFields1
            // 
            this.ctlUserFields1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlUserFields1.Location = new System.Drawing.Point(0, 0);
            this.ctlUserFields1.Name = "ctlUserFields1";
            this.ctlUserFields1.Size = new System.Drawing.Size(836, 508);
            this.ctlUserFields1.TabIndex = 0;
            // 
            // ultraTabPageControl18
            // 
            this.ultraTabPageControl18.Controls.Add(this.ctlItemProfile1);
            this.ultraTabPageControl18.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            this.ultraTabPageControl18.Size = new System.Drawing.Size(836, 508);
            // 
            // ctlItemProfile1
            // 
            this.ctlItemProfile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlItemProfile1.Location = new System.Drawing.Point(0, 0);
            this.ctlItemProfile1.Name = "ctlItemProfile1";
            this.ctlItemProfile1.Size = new System.Drawing.Size(836, 508);
            this.ctlItemProfile1.TabIndex = 0;
            // 
            // ultraTabPageStoreAddress
            // 
            this.ultraTabPageStoreAddress.Controls.Add(this.pnlStoreAddress);
            this.ultraTabPageStoreAddress.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageStoreAddress.Name = "ultraTabPageStoreAddress";
            this.ultraTabPageStoreAddress.Size = new System.Drawing.Size(872, 612);
            // 
            // pnlStoreAddress
            // 
            this.pnlStoreAddress.Controls.Add(this.txtEmailAddress);
            this.pnlStoreAddress.Controls.Add(this.txtFax);
            this.pnlStoreAddress.Controls.Add(this.txtPhone);
            this.pnlStoreAddress.Controls.Add(this.txtCountry);
            this.pnlStoreAddress.Controls.Add(this.txtZip);
            this.pnlStoreAddress.Controls.Add(this.txtState);
            this.pnlStoreAddress.Controls.Add(this.txtCity);
            this.pnlStoreAddress.Controls.Add(this.txtAddress1);
            this.pnlStoreAddress.Controls.Add(this.txtAddress);
            this.pnlStoreAddress.Controls.Add(this.txtName);
            this.pnlStoreAddress.Controls.Add(this.lblEmailAddress);
            this.pnlStoreAddress.Controls.Add(this.lblPhoneFax);
            this.pnlStoreAddress.Controls.Add(this.lblZipCountry);
            this.pnlStoreAddress.Controls.Add(this.lblCityState);
            this.pnlStoreAddress.Controls.Add(this.lblAddress);
            this.pnlStoreAddress.Controls.Add(this.lblName);
            this.pnlStoreAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStoreAddress.Location = new System.Drawing.Point(0, 0);
            this.pnlStoreAddress.Name = "pnlStoreAddress";
            this.pnlStoreAddress.Size = new System.Drawing.Size(872, 612);
            this.pnlStoreAddress.TabIndex = 1;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(127, 187);
            this.txtEmailAddress.MaxLength = 255;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(384, 21);
            this.txtEmailAddress.TabIndex = cSessVarCount;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(294, 158);
            this.txtFax.MaxLength = 14;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(217, 21);
            this.txtFax.TabIndex = 9;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(127, 158);
            this.txtPhone.MaxLength = 14;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(161, 21);
            this.txtPhone.TabIndex = 8;
            // 
            // txtCountry
            // 
            this.txtCountry.Location = new System.Drawing.Point(294, 129);
            this.txtCountry.MaxLength = 20;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(217, 21);
            this.txtCountry.TabIndex = 7;
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(127, 129);
            this.txtZip.MaxLength = 15;
            this.txtZip.Name = "txtZip";
            this.txtZip.ReadOnly = true;
            this.txtZip.Size = new System.Drawing.Size(161, 21);
            this.txtZip.TabIndex = 6;
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(294, 100);
            this.txtState.MaxLength = 20;
            this.txtState.Name = "txtState";
            this.txtState.ReadOnly = true;
            this.txtState.Size = new System.Drawing.Size(217, 21);
            this.txtState.TabIndex = 5;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(127, 100);
            this.txtCity.MaxLength = 30;
            this.txtCity.Name = "txtCity";
            this.txtCity.ReadOnly = true;
            this.txtCity.Size = new System.Drawing.Size(161, 21);
            this.txtCity.TabIndex = 4;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(127, 73);
            this.txtAddress1.MaxLength = 30;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ReadOnly = true;
            this.txtAddress1.Size = new System.Drawing.Size(384, 21);
            this.txtAddress1.TabIndex = 3;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(127, 48);
            this.txtAddress.MaxLength = 30;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(384, 21);
            this.txtAddress.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(127, 20);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(384, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblEmailAddress
            // 
            var appearance34 = new Infragistics.Win.Appearance();
            appearance34.TextVAlignAsString = "Bottom";
            this.lblEmailAddress.Appearance = appearance34;
            this.lblEmailAddress.Location = new System.Drawing.Point(15, 175);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(106, 30);
            this.lblEmailAddress.TabIndex = 22;
            this.lblEmailAddress.Text = "E-mail Address:";
            // 
            // lblPhoneFax
            // 
            this.lblPhoneFax.Location = new System.Drawing.Point(15, 160);
            this.lblPhoneFax.Name = "lblPhoneFax";
            this.lblPhoneFax.Size = new System.Drawing.Size(106, 14);
            this.lblPhoneFax.TabIndex = 21;
            this.lblPhoneFax.Text = "Phone, Fax:";
            // 
            // lblZipCountry
            // 
            var appearance35 = new Infragistics.Win.Appearance();
            appearance35.TextVAlignAsString = "Bottom";
            this.lblZipCountry.Appearance = appearance35;
            this.lblZipCountry.Location = new System.Drawing.Point(15, 119);
            this.lblZipCountry.Name = "lblZipCountry";
            this.lblZipCountry.Size = new System.Drawing.Size(97, 30);
            this.lblZipCountry.TabIndex = 20;
            this.lblZipCountry.Text = "Zip, Country:";
            // 
            // lblCityState
            // 
            this.lblCityState.Location = new System.Drawing.Point(15, 100);
            this.lblCityState.Name = "lblCityState";
            this.lblCityState.Size = new System.Drawing.Size(106, 14);
            this.lblCityState.TabIndex = 19;
            this.lblCityState.Text = "City, State:";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(15, 52);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(106, 14);
            this.lblAddress.TabIndex = 18;
            this.lblAddress.Text = "Address:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(15, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(106, 14);
            this.lblName.TabIndex = 17;
            this.lblName.Text = "Name:";
            // 
            // ultraTabPageOrdering
            // 
            this.ultraTabPageOrdering.Controls.Add(this.pnlOrdering);
            this.ultraTabPageOrdering.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageOrdering.Name = "ultraTabPageOrdering";
            this.ultraTabPageOrdering.Size = new System.Drawing.Size(856, 573);
            // 
            // pnlOrdering
            // 
            this.pnlOrdering.Controls.Add(this.ugrpLayaway);
            this.pnlOrdering.Controls.Add(this.ugrpWorkOrder);
            this.pnlOrdering.Controls.Add(this.ugrpQuote);
            this.pnlOrdering.Controls.Add(this.ugrpBackOrder);
            this.pnlOrdering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrdering.Location = new System.Drawing.Point(0, 0);
            this.pnlOrdering.Name = "pnlOrdering";
            this.pnlOrdering.Size = new System.Drawing.Size(856, 573);
            this.pnlOrdering.TabIndex = 2;
            // 
            // ugrpLayaway
            // 
            this.ugrpLayaway.Controls.Add(this.txtLayawayDeposit);
            this.ugrpLayaway.Controls.Add(this.ultraLabel9);
            this.ugrpLayaway.Controls.Add(this.ultraLabel5);
            this.ugrpLayaway.Controls.Add(this.lblLayawayDeposit);
            this.ugrpLayaway.Controls.Add(this.lblLayawayExpiration);
            this.ugrpLayaway.Controls.Add(this.txtLayawayExpiration);
            this.ugrpLayaway.Location = new System.Drawing.Point(cSessVarCount, 5);
            this.ugrpLayaway.Name = "ugrpLayaway";
            this.ugrpLayaway.Size = new System.Drawing.Size(327, 100);
            this.ugrpLayaway.TabIndex = 3;
            this.ugrpLayaway.Text = "Layaway";
            // 
            // txtLayawayDeposit
            // 
            this.txtLayawayDeposit.Location = new System.Drawing.Point(102, 52);
            this.txtLayawayDeposit.Name = "txtLayawayDeposit";
            this.txtLayawayDeposit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtLayawayDeposit.PromptChar = ' ';
            this.txtLayawayDeposit.Size = new System.Drawing.Size(80, 21);
            this.txtLayawayDeposit.TabIndex = 36;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(188, 56);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(14, 14);
            this.ultraLabel9.TabIndex = 35;
            this.ultraLabel9.Text = "%";
            this.ultraLabel9.Visible = false;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(187, 23);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel5.TabIndex = 32;
            this.ultraLabel5.Text = "days";
            // 
            // lblLayawayDeposit
            // 
            this.lblLayawayDeposit.AutoSize = true;
            this.lblLayawayDeposit.Location = new System.Drawing.Point(12, 55);
            this.lblLayawayDeposit.Name = "lblLayawayDeposit";
            this.lblLayawayDeposit.Size = new System.Drawing.Size(46, 14);
            this.lblLayawayDeposit.TabIndex = 31;
            this.lblLayawayDeposit.Text = "Deposit:";
            // 
            // lblLayawayExpiration
            // 
            this.lblLayawayExpiration.AutoSize = true;
            this.lblLayawayExpiration.Location = new System.Drawing.Point(12, 27);
            this.lblLayawayExpiration.Name = "lblLayawayExpiration";
            this.lblLayawayExpiration.Size = new System.Drawing.Size(58, 14);
            this.lblLayawayExpiration.TabIndex = 31;
            this.lblLayawayExpiration.Text = "Expiration:";
            // 
            // txtLayawayExpiration
            // 
            this.txtLayawayExpiration.Location = new System.Drawing.Point(101, 23);
            this.txtLayawayExpiration.MaxLength = 4;
            this.txtLayawayExpiration.Name = "txtLayawayExpiration";
            this.txtLayawayExpiration.Size = new System.Drawing.Size(80, 21);
            this.txtLayawayExpiration.TabIndex = 11;
            // 
            // ugrpWorkOrder
            // 
            this.ugrpWorkOrder.Controls.Add(this.txtWorkOrderDeposit);
            this.ugrpWorkOrder.Controls.Add(this.ultraLabel8);
            this.ugrpWorkOrder.Controls.Add(this.ultraLabel4);
            this.ugrpWorkOrder.Controls.Add(this.lblWorkOrderDeposit);
            this.ugrpWorkOrder.Controls.Add(this.lblWorkOrderDueDays);
            this.ugrpWorkOrder.Controls.Add(this.txtWorkOrderDueDays);
            this.ugrpWorkOrder.Location = new System.Drawing.Point(cSessVarCount, 106);
            this.ugrpWorkOrder.Name = "ugrpWorkOrder";
            this.ugrpWorkOrder.Size = new System.Drawing.Size(327, 100);
            this.ugrpWorkOrder.TabIndex = 2;
            this.ugrpWorkOrder.Text = "Work Order";
            // 
            // txtWorkOrderDeposit
            // 
            this.txtWorkOrderDeposit.Location = new System.Drawing.Point(100, 51);
            this.txtWorkOrderDeposit.Name = "txtWorkOrderDeposit";
            this.txtWorkOrderDeposit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtWorkOrderDeposit.PromptChar = ' ';
            this.txtWorkOrderDeposit.Size = new System.Drawing.Size(80, 21);
            this.txtWorkOrderDeposit.TabIndex = 36;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(186, 55);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(14, 14);
            this.ultraLabel8.TabIndex = 35;
            this.ultraLabel8.Text = "%";
            this.ultraLabel8.Visible = false;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(187, 24);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel4.TabIndex = 32;
            this.ultraLabel4.Text = "days";
            // 
            // lblWorkOrderDeposit
            // 
            this.lblWorkOrderDeposit.AutoSize = true;
            this.lblWorkOrderDeposit.Location = new System.Drawing.Point(cSessVarCount, 57);
            this.lblWorkOrderDeposit.Name = "lblWorkOrderDeposit";
            this.lblWorkOrderDeposit.Size = new System.Drawing.Size(46, 14);
            this.lblWorkOrderDeposit.TabIndex = 31;
            this.lblWorkOrderDeposit.Text = "Deposit:";
            // 
            // lblWorkOrderDueDays
            // 
            var appearance36 = new Infragistics.Win.Appearance();
            appearance36.TextVAlignAsString = "Bottom";
            this.lblWorkOrderDueDays.Appearance = appearance36;
            this.lblWorkOrderDueDays.Location = new System.Drawing.Point(cSessVarCount, 19);
            this.lblWorkOrderDueDays.Name = "lblWorkOrderDueDays";
            this.lblWorkOrderDueDays.Size = new System.Drawing.Size(84, 26);
            this.lblWorkOrderDueDays.TabIndex = 31;
            this.lblWorkOrderDueDays.Text = "Due Days:";
            // 
            // txtWorkOrderDueDays
            // 
            this.txtWorkOrderDueDays.Location = new System.Drawing.Point(100, 24);
            this.txtWorkOrderDueDays.MaxLength = 4;
            this.txtWorkOrderDueDays.Name = "txtWorkOrderDueDays";
            this.txtWorkOrderDueDays.Size = new System.Drawing.Size(80, 21);
            this.txtWorkOrderDueDays.TabIndex = 15;
            // 
            // ugrpQuote
            // 
            this.ugrpQuote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ugrpQuote.Controls.Add(this.ultraLabel3);
            this.ugrpQuote.Controls.Add(this.lblQuoteExpiration);
            this.ugrpQuote.Controls.Add(this.txtQuoteExpiration);
            this.ugrpQuote.Location = new System.Drawing.Point(343, 111);
            this.ugrpQuote.Name = "ugrpQuote";
            this.ugrpQuote.Size = new System.Drawing.Size(509, 95);
            this.ugrpQuote.TabIndex = 2;
            this.ugrpQuote.Text = "Quote";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(179, 24);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel3.TabIndex = 33;
            this.ultraLabel3.Text = "days";
            // 
            // lblQuoteExpiration
            // 
            this.lblQuoteExpiration.AutoSize = true;
            this.lblQuoteExpiration.Location = new System.Drawing.Point(20, 28);
            this.lblQuoteExpiration.Name = "lblQuoteExpiration";
            this.lblQuoteExpiration.Size = new System.Drawing.Size(58, 14);
            this.lblQuoteExpiration.TabIndex = 30;
            this.lblQuoteExpiration.Text = "Expiration:";
            // 
            // txtQuoteExpiration
            // 
            this.txtQuoteExpiration.Location = new System.Drawing.Point(93, 24);
            this.txtQuoteExpiration.MaxLength = 4;
            this.txtQuoteExpiration.Name = "txtQuoteExpiration";
            this.txtQuoteExpiration.Size = new System.Drawing.Size(80, 21);
            this.txtQuoteExpiration.TabIndex = 17;
            // 
            // ugrpBackOrder
            // 
            this.ugrpBackOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ugrpBackOrder.Controls.Add(this.txtBackOrderDeposit);
            this.ugrpBackOrder.Controls.Add(this.ultraLabel10);
            this.ugrpBackOrder.Controls.Add(this.ultraLabel6);
            this.ugrpBackOrder.Controls.Add(this.lblBackOrderDeposit);
            this.ugrpBackOrder.Controls.Add(this.lblBackOrderExpiration);
            this.ugrpBackOrder.Controls.Add(this.txtBackOrderExpiration);
            this.ugrpBackOrder.Location = new System.Drawing.Point(343, 5);
            this.ugrpBackOrder.Name = "ugrpBackOrder";
            this.ugrpBackOrder.Size = new System.Drawing.Size(509, 100);
            this.ugrpBackOrder.TabIndex = 1;
            this.ugrpBackOrder.Text = "Back Order";
            // 
            // txtBackOrderDeposit
            // 
            this.txtBackOrderDeposit.Location = new System.Drawing.Point(94, 51);
            this.txtBackOrderDeposit.Name = "txtBackOrderDeposit";
            this.txtBackOrderDeposit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtBackOrderDeposit.PromptChar = ' ';
            this.txtBackOrderDeposit.Size = new System.Drawing.Size(80, 21);
            this.txtBackOrderDeposit.TabIndex = 36;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(181, 55);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(14, 14);
            this.ultraLabel10.TabIndex = 35;
            this.ultraLabel10.Text = "%";
            this.ultraLabel10.Visible = false;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(180, 27);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel6.TabIndex = 33;
            this.ultraLabel6.Text = "days";
            // 
            // lblBackOrderDeposit
            // 
            this.lblBackOrderDeposit.AutoSize = true;
            this.lblBackOrderDeposit.Location = new System.Drawing.Point(20, 55);
            this.lblBackOrderDeposit.Name = "lblBackOrderDeposit";
            this.lblBackOrderDeposit.Size = new System.Drawing.Size(46, 14);
            this.lblBackOrderDeposit.TabIndex = 32;
            this.lblBackOrderDeposit.Text = "Deposit:";
            // 
            // lblBackOrderExpiration
            // 
            this.lblBackOrderExpiration.AutoSize = true;
            this.lblBackOrderExpiration.Location = new System.Drawing.Point(20, 27);
            this.lblBackOrderExpiration.Name = "lblBackOrderExpiration";
            this.lblBackOrderExpiration.Size = new System.Drawing.Size(58, 14);
            this.lblBackOrderExpiration.TabIndex = 31;
            this.lblBackOrderExpiration.Text = "Expiration:";
            // 
            // txtBackOrderExpiration
            // 
            this.txtBackOrderExpiration.Location = new System.Drawing.Point(94, 27);
            this.txtBackOrderExpiration.MaxLength = 4;
            this.txtBackOrderExpiration.Name = "txtBackOrderExpiration";
            this.txtBackOrderExpiration.Size = new System.Drawing.Size(80, 21);
            this.txtBackOrderExpiration.TabIndex = 13;
            // 
            // ultraTabPageInventory
            // 
            this.ultraTabPageInventory.Controls.Add(this.pnlInventory);
            this.ultraTabPageInventory.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageInventory.Name = "ultraTabPageInventory";
            this.ultraTabPageInventory.Size = new System.Drawing.Size(856, 573);
            // 
            // pnlInventory
            // 
            this.pnlInventory.Controls.Add(this.ugrpPriceCalculation);
            this.pnlInventory.Controls.Add(this.ugrpLandedCost);
            this.pnlInventory.Controls.Add(this.ugrpCostUpdateMethod);
            this.pnlInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventory.Location = new System.Drawing.Point(0, 0);
            this.pnlInventory.Name = "pnlInventory";
            this.pnlInventory.Size = new System.Drawing.Size(856, 573);
            this.pnlInventory.TabIndex = 3;
            // 
            // ugrpPriceCalculation
            // 
            this.ugrpPriceCalculation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ugrpPriceCalculation.Controls.Add(this.ultraOptionPriceCalculation);
            this.ugrpPriceCalculation.Location = new System.Drawing.Point(7, 162);
            this.ugrpPriceCalculation.Name = "ugrpPriceCalculation";
            this.ugrpPriceCalculation.Size = new System.Drawing.Size(845, 86);
            this.ugrpPriceCalculation.TabIndex = 6;
            this.ugrpPriceCalculation.Text = "Price Calculation";
            // 
            // ultraOptionPriceCalculation
            // 
            this.ultraOptionPriceCalculation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionPriceCalculation.CheckedIndex = 0;
            var ultraOptionPriceCalculation_Item0 = new Infragistics.Win.ValueListItem();
            ultraOptionPriceCalculation_Item0.DataValue = ((short)(0));
            ultraOptionPriceCalculation_Item0.DisplayText = "Use Minimum Price";
            var ultraOptionPriceCalculation_Item1 = new Infragistics.Win.ValueListItem();
            ultraOptionPriceCalculation_Item1.CheckState = System.Windows.Forms.CheckState.Checked;
            ultraOptionPriceCalculation_Item1.DataValue = ((short)(1));
            ultraOptionPriceCalculation_Item1.DisplayText = "Use Level if it exists. Otherwise use minimum.";
            var ultraOptionPriceCalculation_Item2 = new Infragistics.Win.ValueListItem();
            ultraOptionPriceCalculation_Item2.DataValue = ((short)(2));
            ultraOptionPriceCalculation_Item2.DisplayText = "Prioritize in order of: quantity discount, level, sale then buydown";
            this.ultraOptionPriceCalculation.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            ultraOptionPriceCalculation_Item0,
            ultraOptionPriceCalculation_Item1,
            ultraOptionPriceCalculation_Item2});
            this.ultraOptionPriceCalculation.ItemSpacingVertical = 5;
            this.ultraOptionPriceCalculation.Location = new System.Drawing.Point(20, 19);
            this.ultraOptionPriceCalculation.Name = "ultraOptionPriceCalculation";
            this.ultraOptionPriceCalculation.Size = new System.Drawing.Size(496, 57);
            this.ultraOptionPriceCalculation.TabIndex = 21;
            this.ultraOptionPriceCalculation.Text = "Use Minimum Price";
            // 
            // ugrpLandedCost
            // 
            this.ugrpLandedCost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ugrpLandedCost.Controls.Add(this.cmbDefaultCostDistMethod);
            this.ugrpLandedCost.Controls.Add(this.lblDefaultCostDistMethod);
            this.ugrpLandedCost.Controls.Add(this.chkbLandedCost);
            this.ugrpLandedCost.Location = new System.Drawing.Point(7, 92);
            this.ugrpLandedCost.Name = "ugrpLandedCost";
            this.ugrpLandedCost.Size = new System.Drawing.Size(845, 69);
            this.ugrpLandedCost.TabIndex = 5;
            this.ugrpLandedCost.Text = "Landed Cost";
            // 
            // cmbDefaultCostDistMethod
            // 
            this.cmbDefaultCostDistMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "Manual";
            var valueListItem2 = new Infragistics.Win.ValueListItem();
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Quantity";
            var valueListItem3 = new Infragistics.Win.ValueListItem();
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Value";
            this.cmbDefaultCostDistMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cmbDefaultCostDistMethod.Location = new System.Drawing.Point(248, 40);
            this.cmbDefaultCostDistMethod.Name = "cmbDefaultCostDistMethod";
            this.cmbDefaultCostDistMethod.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultCostDistMethod.TabIndex = 20;
            this.cmbDefaultCostDistMethod.Text = "Manual";
            // 
            // lblDefaultCostDistMethod
            // 
            this.lblDefaultCostDistMethod.AutoSize = true;
            this.lblDefaultCostDistMethod.Location = new System.Drawing.Point(20, 44);
            this.lblDefaultCostDistMethod.Name = "lblDefaultCostDistMethod";
            this.lblDefaultCostDistMethod.Size = new System.Drawing.Size(170, 14);
            this.lblDefaultCostDistMethod.TabIndex = 32;
            this.lblDefaultCostDistMethod.Text = "Default Cost Distribution Method:";
            // 
            // chkbLandedCost
            // 
            this.chkbLandedCost.Location = new System.Drawing.Point(20, 19);
            this.chkbLandedCost.Name = "chkbLandedCost";
            this.chkbLandedCost.Size = new System.Drawing.Size(349, 20);
            this.chkbLandedCost.TabIndex = 19;
            this.chkbLandedCost.Text = "Use landed cost when receiving merchandise";
            // 
            // ugrpCostUpdateMethod
            // 
            this.ugrpCostUpdateMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ugrpCostUpdateMethod.Controls.Add(this.ultraOptionCostUpdateMethod);
            this.ugrpCostUpdateMethod.Location = new System.Drawing.Point(7, 3);
            this.ugrpCostUpdateMethod.Name = "ugrpCostUpdateMethod";
            this.ugrpCostUpdateMethod.Size = new System.Drawing.Size(845, 86);
            this.ugrpCostUpdateMethod.TabIndex = 4;
            this.ugrpCostUpdateMethod.Text = "Cost Update Method";
            // 
            // ultraOptionCostUpdateMethod
            // 
            this.ultraOptionCostUpdateMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionCostUpdateMethod.CheckedIndex = 1;
            var ultraOptionCostUpdateMethod_Item3 = new Infragistics.Win.ValueListItem();
            ultraOptionCostUpdateMethod_Item3.DataValue = ((short)(0));
            ultraOptionCostUpdateMethod_Item3.DisplayText = "None";
            var ultraOptionCostUpdateMethod_Item4 = new Infragistics.Win.ValueListItem();
            ultraOptionCostUpdateMethod_Item4.CheckState = System.Windows.Forms.CheckState.Checked;
            ultraOptionCostUpdateMethod_Item4.DataValue = ((short)(1));
            ultraOptionCostUpdateMethod_Item4.DisplayText = "Last Cost";
            var ultraOptionCostUpdateMethod_Item5 = new Infragistics.Win.ValueListItem();
            ultraOptionCostUpdateMethod_Item5.DataValue = ((short)(2));
            ultraOptionCostUpdateMethod_Item5.DisplayText = "Weighted Average";
            this.ultraOptionCostUpdateMethod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            ultraOptionCostUpdateMethod_Item3,
            ultraOptionCostUpdateMethod_Item4,
            ultraOptionCostUpdateMethod_Item5});
            this.ultraOptionCostUpdateMethod.ItemSpacingVertical = 5;
            this.ultraOptionCostUpdateMethod.Location = new System.Drawing.Point(20, 19);
            this.ultraOptionCostUpdateMethod.Name = "ultraOptionCostUpdateMethod";
            this.ultraOptionCostUpdateMethod.Size = new System.Drawing.Size(477, 57);
            this.ultraOptionCostUpdateMethod.TabIndex = 18;
            this.ultraOptionCostUpdateMethod.Text = "Last Cost";
            // 
            // ultraTabPageSalesTax
            // 
            this.ultraTabPageSalesTax.Controls.Add(this.pnlSalesTax);
            this.ultraTabPageSalesTax.Location = new System.Drawing.Point(1, 63);
            this.ultraTabPageSalesTax.Name = "ultraTabPageSalesTax";
            this.ultraTabPageSalesTax.Size = new System.Drawing.Size(872, 612);
            // 
            // pnlSalesTax
            // 
            this.pnlSalesTax.Controls.Add(this.ugrpTaxScheduleBasis);
            this.pnlSalesTax.Controls.Add(this.ugrpMethodOfTaxation);
            this.pnlSalesTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSalesTax.Location = new System.Drawing.Point(0, 0);
            this.pnlSalesTax.Name = "pnlSalesTax";
            this.pnlSalesTax.Size = new System.Drawing.Size(872, 612);
            this.pnlSalesTax.TabIndex = 3;
            // 
            // ugrpTaxScheduleBasis
            // 
            this.ugrpTaxScheduleBasis.Controls.Add(this.uckShippingToTheCustomer);
            this.ugrpTaxScheduleBasis.Controls.Add(this.cmbCustomerFieldTaxMatch);
            this.ugrpTaxScheduleBasis.Controls.Add(this.cmbDefaultItemTaxGroup);
            this.ugrpTaxScheduleBasis.Controls.Add(this.lblNoteForPOS);
            this.ugrpTaxScheduleBasis.Controls.Add(this.lblSelectTheLocalTax);
            this.ugrpTaxScheduleBasis.Location = new System.Drawing.Point(7, 97);
            this.ugrpTaxScheduleBasis.Name = "ugrpTaxScheduleBasis";
            this.ugrpTaxScheduleBasis.Size = new System.Drawing.Size(623, 142);
            this.ugrpTaxScheduleBasis.TabIndex = 6;
            this.ugrpTaxScheduleBasis.Text = "Tax Schedule Basis";
            // 
            // uckShippingToTheCustomer
            // 
            this.uckShippingToTheCustomer.Location = new System.Drawing.Point(8, 84);
            this.uckShippingToTheCustomer.Name = "uckShippingToTheCustomer";
            this.uckShippingToTheCustomer.Size = new System.Drawing.Size(428, 35);
            this.uckShippingToTheCustomer.TabIndex = 35;
            this.uckShippingToTheCustomer.Text = "If shipping to the customer, select the value (e.g., Ship to state\\city\\country\\" +
    "ZIP) to use to determine the local tax at the destination (on a per customer bas" +
    "is).";
            this.uckShippingToTheCustomer.CheckedChanged += new System.EventHandler(this.uckShippingToTheCustomer_CheckedChanged);
            // 
            // cmbCustomerFieldTaxMatch
            // 
            this.cmbCustomerFieldTaxMatch.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbCustomerFieldTaxMatch.Location = new System.Drawing.Point(446, 91);
            this.cmbCustomerFieldTaxMatch.Name = "cmbCustomerFieldTaxMatch";
            this.cmbCustomerFieldTaxMatch.Size = new System.Drawing.Size(166, 21);
            this.cmbCustomerFieldTaxMatch.TabIndex = 27;
            // 
            // cmbDefaultItemTaxGroup
            // 
            this.cmbDefaultItemTaxGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbDefaultItemTaxGroup.Location = new System.Drawing.Point(446, 21);
            this.cmbDefaultItemTaxGroup.Name = "cmbDefaultItemTaxGroup";
            this.cmbDefaultItemTaxGroup.Size = new System.Drawing.Size(166, 21);
            this.cmbDefaultItemTaxGroup.TabIndex = 26;
            // 
            // lblNoteForPOS
            // 
            this.lblNoteForPOS.AutoSize = true;
            this.lblNoteForPOS.Location = new System.Drawing.Point(8, 56);
            this.lblNoteForPOS.Name = "lblNoteForPOS";
            this.lblNoteForPOS.Size = new System.Drawing.Size(544, 14);
            this.lblNoteForPOS.TabIndex = 34;
            this.lblNoteForPOS.Text = "Note: POS automatically applies the local tax unless shipping to a different dest" +
    "ination (on a per Item basis).";
            // 
            // lblSelectTheLocalTax
            // 
            this.lblSelectTheLocalTax.AutoSize = true;
        }
    }
}
