using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Win.UltraWinEditors;

namespace MELDADEX.POP
{
	public partial class frmStoreConfiguration : RMSPOP.Forms.Base.frmBaseCard
	{
        private void InitializeComponentPart2()
        {
            //
            // lblSortEntries
            //
            Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ImageVAlign = ((Infragistics.Win.VAlign)(Infragistics.Win.VAlign.Top));
            this.lblSortEntries.Appearance = appearance1;
            this.lblSortEntries.AutoSize = true;
            this.lblSortEntries.Location = new System.Drawing.Point(25, 24);
            this.lblSortEntries.Name = "lblSortEntries";
            this.lblSortEntries.Size = new System.Drawing.Size(83, 14);
            this.lblSortEntries.TabIndex = 4;
            this.lblSortEntries.Text = "Sorts entries by";
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.panel10);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(836, 508);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblPurchaseOrder);
            this.panel10.Controls.Add(this.txtCreditNote);
            this.panel10.Controls.Add(this.lblTransferIn);
            this.panel10.Controls.Add(this.txtPurchaseReceipt1);
            this.panel10.Controls.Add(this.lblTransferOut);
            this.panel10.Controls.Add(this.txtTransferOut);
            this.panel10.Controls.Add(this.lblPurchaseReceipt);
            this.panel10.Controls.Add(this.txtTransferIn);
            this.panel10.Controls.Add(this.lblCreditNote);
            this.panel10.Controls.Add(this.txtPurchaseOrder);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(836, 508);
            this.panel10.TabIndex = 10;
            // 
            // lblPurchaseOrder
            // 
            Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchaseOrder.Appearance = appearance2;
            this.lblPurchaseOrder.Location = new System.Drawing.Point(25, 15);
            this.lblPurchaseOrder.Name = "lblPurchaseOrder";
            this.lblPurchaseOrder.Size = new System.Drawing.Size(121, 23);
            this.lblPurchaseOrder.TabIndex = 0;
            this.lblPurchaseOrder.Text = "Purchase order:";
            // 
            // txtCreditNote
            // 
            EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.txtCreditNote.ButtonsRight.Add(editorButton1);
            this.txtCreditNote.Location = new System.Drawing.Point(152, 131);
            this.txtCreditNote.Name = "txtCreditNote";
            this.txtCreditNote.Size = new System.Drawing.Size(386, 21);
            this.txtCreditNote.TabIndex = 9;
            this.txtCreditNote.Visible = false;
            this.txtCreditNote.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCreditNote_EditorButtonClick);
            // 
            // lblTransferIn
            // 
            Appearance appearance3 = new Infragistics.Win.Appearance();
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ImageVAlign = ((Infragistics.Win.VAlign)(Infragistics.Win.VAlign.Bottom));
            this.lblTransferIn.Appearance = appearance3;
            this.lblTransferIn.Location = new System.Drawing.Point(25, 38);
            this.lblTransferIn.Name = "lblTransferIn";
            this.lblTransferIn.Size = new System.Drawing.Size(121, 30);
            this.lblTransferIn.TabIndex = 1;
            this.lblTransferIn.Text = "Transfer in:";
            // 
            // txtPurchaseReceipt1
            // 
            EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.txtPurchaseReceipt1.ButtonsRight.Add(editorButton2);
            this.txtPurchaseReceipt1.Location = new System.Drawing.Point(152, 103);
            this.txtPurchaseReceipt1.Name = "txtPurchaseReceipt1";
            this.txtPurchaseReceipt1.Size = new System.Drawing.Size(386, 21);
            this.txtPurchaseReceipt1.TabIndex = 8;
            this.txtPurchaseReceipt1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPurchaseReceipt_EditorButtonClick);
            // 
            // lblTransferOut
            // 
            Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblTransferOut.Appearance = appearance4;
            this.lblTransferOut.Location = new System.Drawing.Point(25, 73);
            this.lblTransferOut.Name = "lblTransferOut";
            this.lblTransferOut.Size = new System.Drawing.Size(121, 23);
            this.lblTransferOut.TabIndex = 2;
            this.lblTransferOut.Text = "Transfer out:";
            // 
            // txtTransferOut
            // 
            EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.txtTransferOut.ButtonsRight.Add(editorButton3);
            this.txtTransferOut.Location = new System.Drawing.Point(152, 74);
            this.txtTransferOut.Name = "txtTransferOut";
            this.txtTransferOut.Size = new System.Drawing.Size(386, 21);
            this.txtTransferOut.TabIndex = 7;
            this.txtTransferOut.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtTransferOut_EditorButtonClick);
            // 
            // lblPurchaseReceipt
            // 
            Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchaseReceipt.Appearance = appearance5;
            this.lblPurchaseReceipt.Location = new System.Drawing.Point(25, 102);
            this.lblPurchaseReceipt.Name = "lblPurchaseReceipt";
            this.lblPurchaseReceipt.Size = new System.Drawing.Size(121, 23);
            this.lblPurchaseReceipt.TabIndex = 3;
            this.lblPurchaseReceipt.Text = "Purchase Receipt:";
            // 
            // txtTransferIn
            // 
            EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            editorButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.txtTransferIn.ButtonsRight.Add(editorButton4);
            this.txtTransferIn.Location = new System.Drawing.Point(152, 45);
            this.txtTransferIn.Name = "txtTransferIn";
            this.txtTransferIn.Size = new System.Drawing.Size(386, 21);
            this.txtTransferIn.TabIndex = 6;
            this.txtTransferIn.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtTransferIn_EditorButtonClick);
            // 
            // lblCreditNote
            // 
            Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.lblCreditNote.Appearance = appearance6;
            this.lblCreditNote.Location = new System.Drawing.Point(25, 130);
            this.lblCreditNote.Name = "lblCreditNote";
            this.lblCreditNote.Size = new System.Drawing.Size(121, 23);
            this.lblCreditNote.TabIndex = 4;
            this.lblCreditNote.Text = "Credit note:";
            this.lblCreditNote.Visible = false;
            // 
            // txtPurchaseOrder
            // 
            EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            editorButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.txtPurchaseOrder.ButtonsRight.Add(editorButton5);
            this.txtPurchaseOrder.Location = new System.Drawing.Point(152, 16);
            this.txtPurchaseOrder.Name = "txtPurchaseOrder";
            this.txtPurchaseOrder.Size = new System.Drawing.Size(386, 21);
            this.txtPurchaseOrder.TabIndex = 5;
            this.txtPurchaseOrder.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPurchaseOrder_EditorButtonClick);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.panel11);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(836, 508);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblExample);
            this.panel11.Controls.Add(this.lblNextNumber);
            this.panel11.Controls.Add(this.txtNumebrPO);
            this.panel11.Controls.Add(this.txtTransferIn1);
            this.panel11.Controls.Add(this.txtTransferOut1);
            this.panel11.Controls.Add(this.txtPurchaseOrder1);
            this.panel11.Controls.Add(this.txtExampleCrNo);
            this.panel11.Controls.Add(this.btnInvoice);
            this.panel11.Controls.Add(this.txtNumebrTI);
            this.panel11.Controls.Add(this.txtInvoice);
            this.panel11.Controls.Add(this.btnCreditNote1);
            this.panel11.Controls.Add(this.lblCreditNote1);
            this.panel11.Controls.Add(this.lblPurchaseOrder1);
            this.panel11.Controls.Add(this.txtExampleInv);
            this.panel11.Controls.Add(this.btnTransferOut1);
            this.panel11.Controls.Add(this.txtNumebrTo);
            this.panel11.Controls.Add(this.lblMask);
            this.panel11.Controls.Add(this.txtCreditNote1);
            this.panel11.Controls.Add(this.txtExamplePO);
            this.panel11.Controls.Add(this.lblInvoice);
            this.panel11.Controls.Add(this.lblTransferIn1);
            this.panel11.Controls.Add(this.txtExampleTO);
            this.panel11.Controls.Add(this.btnTransferIn1);
            this.panel11.Controls.Add(this.txtNumebrInv);
            this.panel11.Controls.Add(this.txtNumebrCredit);
            this.panel11.Controls.Add(this.btnPurchaseOrder1);
            this.panel11.Controls.Add(this.txtExampleTI);
            this.panel11.Controls.Add(this.lblTransferOut1);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(836, 508);
            this.panel11.TabIndex = 28;
            // 
            // lblExample
            // 
            Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblExample.Appearance = appearance7;
            this.lblExample.Location = new System.Drawing.Point(296, 17);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(100, 23);
            this.lblExample.TabIndex = 26;
            this.lblExample.Text = "Example";
            // 
            // lblNextNumber
            // 
            Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblNextNumber.Appearance = appearance8;
            this.lblNextNumber.Location = new System.Drawing.Point(512, 17);
            this.lblNextNumber.Name = "lblNextNumber";
            this.lblNextNumber.Size = new System.Drawing.Size(78, 23);
            this.lblNextNumber.TabIndex = 27;
            this.lblNextNumber.Text = "Next  number";
            // 
            // txtNumebrPO
            // 
            this.txtNumebrPO.Location = new System.Drawing.Point(512, 47);
            this.txtNumebrPO.Name = "txtNumebrPO";
            this.txtNumebrPO.Size = new System.Drawing.Size(73, 21);
            this.txtNumebrPO.TabIndex = 20;
            // 
            // txtTransferIn1
            // 
            this.txtTransferIn1.Enabled = false;
            this.txtTransferIn1.Location = new System.Drawing.Point(135, 74);
            this.txtTransferIn1.Name = "txtTransferIn1";
            this.txtTransferIn1.Size = new System.Drawing.Size(100, 21);
            this.txtTransferIn1.TabIndex = 6;
            // 
            // txtTransferOut1
            // 
            this.txtTransferOut1.Enabled = false;
            this.txtTransferOut1.Location = new System.Drawing.Point(135, 102);
            this.txtTransferOut1.Name = "txtTransferOut1";
            this.txtTransferOut1.Size = new System.Drawing.Size(100, 21);
            this.txtTransferOut1.TabIndex = 7;
            // 
            // txtPurchaseOrder1
            // 
            this.txtPurchaseOrder1.Enabled = false;
            this.txtPurchaseOrder1.Location = new System.Drawing.Point(135, 47);
            this.txtPurchaseOrder1.Name = "txtPurchaseOrder1";
            this.txtPurchaseOrder1.Size = new System.Drawing.Size(100, 21);
            this.txtPurchaseOrder1.TabIndex = 5;
            // 
            // txtExampleCrNo
            // 
            this.txtExampleCrNo.Enabled = false;
            this.txtExampleCrNo.Location = new System.Drawing.Point(296, 163);
            this.txtExampleCrNo.Name = "txtExampleCrNo";
            this.txtExampleCrNo.Size = new System.Drawing.Size(212, 21);
            this.txtExampleCrNo.TabIndex = 19;
            // 
            // btnInvoice
            // 
            this.btnInvoice.Location = new System.Drawing.Point(243, 132);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Size = new System.Drawing.Size(47, 23);
            this.btnInvoice.TabIndex = 13;
            this.btnInvoice.Text = "Mask";
            this.btnInvoice.Click += new System.EventHandler(this.btnInvoice_Click);
            // 
            // txtNumebrTI
            // 
            this.txtNumebrTI.Location = new System.Drawing.Point(512, 74);
            this.txtNumebrTI.Name = "txtNumebrTI";
            this.txtNumebrTI.Size = new System.Drawing.Size(73, 21);
            this.txtNumebrTI.TabIndex = 21;
            // 
            // txtInvoice
            // 
            this.txtInvoice.Enabled = false;
            this.txtInvoice.Location = new System.Drawing.Point(135, 132);
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Size = new System.Drawing.Size(100, 21);
            this.txtInvoice.TabIndex = 8;
            // 
            // btnCreditNote1
            // 
            this.btnCreditNote1.Location = new System.Drawing.Point(243, 163);
            this.btnCreditNote1.Name = "btnCreditNote1";
            this.btnCreditNote1.Size = new System.Drawing.Size(47, 23);
            this.btnCreditNote1.TabIndex = 14;
            this.btnCreditNote1.Text = "Mask";
            this.btnCreditNote1.Click += new System.EventHandler(this.btnCreditNote1_Click);
            // 
            // lblCreditNote1
            // 
            Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblCreditNote1.Appearance = appearance9;
            this.lblCreditNote1.Location = new System.Drawing.Point(25, 163);
            this.lblCreditNote1.Name = "lblCreditNote1";
            this.lblCreditNote1.Size = new System.Drawing.Size(86, 23);
            this.lblCreditNote1.TabIndex = 4;
            this.lblCreditNote1.Text = "Credit note:";
            // 
            // lblPurchaseOrder1
            // 
            Appearance appearance10 = new Infragistics.Win.Appearance();
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchaseOrder1.Appearance = appearance10;
            this.lblPurchaseOrder1.Location = new System.Drawing.Point(25, 47);
            this.lblPurchaseOrder1.Name = "lblPurchaseOrder1";
            this.lblPurchaseOrder1.Size = new System.Drawing.Size(86, 23);
            this.lblPurchaseOrder1.TabIndex = 0;
            this.lblPurchaseOrder1.Text = "Purchase order:";
            // 
            // txtExampleInv
            // 
            this.txtExampleInv.Enabled = false;
            this.txtExampleInv.Location = new System.Drawing.Point(296, 132);
            this.txtExampleInv.Name = "txtExampleInv";
            this.txtExampleInv.Size = new System.Drawing.Size(212, 21);
            this.txtExampleInv.TabIndex = 18;
            // 
            // btnTransferOut1
            // 
            this.btnTransferOut1.Location = new System.Drawing.Point(243, 102);
            this.btnTransferOut1.Name = "btnTransferOut1";
            this.btnTransferOut1.Size = new System.Drawing.Size(47, 23);
            this.btnTransferOut1.TabIndex = 12;
            this.btnTransferOut1.Text = "Mask";
            this.btnTransferOut1.Click += new System.EventHandler(this.btnTransferOut1_Click);
            // 
            // txtNumebrTo
            // 
            this.txtNumebrTo.Location = new System.Drawing.Point(512, 102);
            this.txtNumebrTo.Name = "txtNumebrTo";
            this.txtNumebrTo.Size = new System.Drawing.Size(73, 21);
            this.txtNumebrTo.TabIndex = 22;
            // 
            // lblMask
            // 
            Appearance appearance11 = new Infragistics.Win.Appearance();
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.lblMask.Appearance = appearance11;
            this.lblMask.Location = new System.Drawing.Point(135, 17);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(100, 23);
            this.lblMask.TabIndex = 25;
            this.lblMask.Text = "Mask";
            // 
            // txtCreditNote1
            // 
            this.txtCreditNote1.Enabled = false;
            this.txtCreditNote1.Location = new System.Drawing.Point(135, 163);
            this.txtCreditNote1.Name = "txtCreditNote1";
            this.txtCreditNote1.Size = new System.Drawing.Size(100, 21);
            this.txtCreditNote1.TabIndex = 9;
            // 
            // txtExamplePO
            // 
            this.txtExamplePO.Enabled = false;
            this.txtExamplePO.Location = new System.Drawing.Point(296, 47);
            this.txtExamplePO.Name = "txtExamplePO";
            this.txtExamplePO.Size = new System.Drawing.Size(212, 21);
            this.txtExamplePO.TabIndex = 15;
            // 
            // lblInvoice
            // 
            Appearance appearance12 = new Infragistics.Win.Appearance();
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoice.Appearance = appearance12;
            this.lblInvoice.Location = new System.Drawing.Point(25, 132);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(86, 23);
            this.lblInvoice.TabIndex = 3;
            this.lblInvoice.Text = "Invoice:";
            // 
            // lblTransferIn1
            // 
            Appearance appearance13 = new Infragistics.Win.Appearance();
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.lblTransferIn1.Appearance = appearance13;
            this.lblTransferIn1.Location = new System.Drawing.Point(25, 74);
            this.lblTransferIn1.Name = "lblTransferIn1";
            this.lblTransferIn1.Size = new System.Drawing.Size(86, 23);
            this.lblTransferIn1.TabIndex = 1;
            this.lblTransferIn1.Text = "Transfer in:";
            // 
            // txtExampleTO
            // 
            this.txtExampleTO.Enabled = false;
            this.txtExampleTO.Location = new System.Drawing.Point(296, 102);
            this.txtExampleTO.Name = "txtExampleTO";
            this.txtExampleTO.Size = new System.Drawing.Size(212, 21);
            this.txtExampleTO.TabIndex = 17;
            // 
            // btnTransferIn1
            // 
            this.btnTransferIn1.Location = new System.Drawing.Point(243, 74);
            this.btnTransferIn1.Name = "btnTransferIn1";
            this.btnTransferIn1.Size = new System.Drawing.Size(47, 23);
            this.btnTransferIn1.TabIndex = 11;
            this.btnTransferIn1.Text = "Mask";
            this.btnTransferIn1.Click += new System.EventHandler(this.btnTransferIn1_Click);
            // 
            // txtNumebrInv
            // 
            this.txtNumebrInv.Location = new System.Drawing.Point(512, 132);
            this.txtNumebrInv.Name = "txtNumebrInv";
            this.txtNumebrInv.Size = new System.Drawing.Size(73, 21);
            this.txtNumebrInv.TabIndex = 23;
            // 
            // txtNumebrCredit
            // 
            this.txtNumebrCredit.Location = new System.Drawing.Point(512, 163);
            this.txtNumebrCredit.Name = "txtNumebrCredit";
            this.txtNumebrCredit.Size = new System.Drawing.Size(73, 21);
            this.txtNumebrCredit.TabIndex = 24;
            // 
            // btnPurchaseOrder1
            // 
            this.btnPurchaseOrder1.Location = new System.Drawing.Point(243, 47);
            this.btnPurchaseOrder1.Name = "btnPurchaseOrder1";
            this.btnPurchaseOrder1.Size = new System.Drawing.Size(47, 23);
            this.btnPurchaseOrder1.TabIndex = 10;
            this.btnPurchaseOrder1.Text = "Mask";
            this.btnPurchaseOrder1.Click += new System.EventHandler(this.btnPurchaseOrder1_Click);
            // 
            // txtExampleTI
            // 
            this.txtExampleTI.Enabled = false;
            this.txtExampleTI.Location = new System.Drawing.Point(296, 74);
            this.txtExampleTI.Name = "txtExampleTI";
            this.txtExampleTI.Size = new System.Drawing.Size(212, 21);
            this.txtExampleTI.TabIndex = 16;
            // 
            // lblTransferOut1
            // 
            Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.lblTransferOut1.Appearance = appearance14;
            this.lblTransferOut1.Location = new System.Drawing.Point(25, 102);
            this.lblTransferOut1.Name = "lblTransferOut1";
            this.lblTransferOut1.Size = new System.Drawing.Size(86, 23);
            this.lblTransferOut1.TabIndex = 2;
            this.lblTransferOut1.Text = "Transfer out:";
            // 
            // ultraTabPageControl21
            // 
            this.ultraTabPageControl21.Controls.Add(this.panel6);
            this.ultraTabPageControl21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(836, 508);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.numMtxColumns);
            this.panel6.Controls.Add(this.cmbMatrixDim3);
            this.panel6.Controls.Add(this.ultraLabel13);
            this.panel6.Controls.Add(this.ultraLabel12);
            this.panel6.Controls.Add(this.ultraLabel11);
            this.panel6.Controls.Add(this.chkHideMatrixHeader);
            this.panel6.Controls.Add(this.cmbMatrixDim2);
            this.panel6.Controls.Add(this.ultraLabel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(836, 508);
            this.panel6.TabIndex = 2;
            // 
            // numMtxColumns
            // 
            this.numMtxColumns.Location = new System.Drawing.Point(131, 11);
            this.numMtxColumns.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.numMtxColumns.MaxValue = 16;
            this.numMtxColumns.MinValue = 2;
            this.numMtxColumns.Name = "numMtxColumns";
            this.numMtxColumns.Size = new System.Drawing.Size(103, 21);
            this.numMtxColumns.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numMtxColumns.SpinIncrement = 1;
            this.numMtxColumns.SpinWrap = true;
            this.numMtxColumns.TabIndex = 38;
            // 
            // cmbMatrixDim3
            // 
            this.cmbMatrixDim3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbMatrixDim3.Location = new System.Drawing.Point(131, 109);
            this.cmbMatrixDim3.Name = "cmbMatrixDim3";
            this.cmbMatrixDim3.Size = new System.Drawing.Size(225, 21);
            this.cmbMatrixDim3.TabIndex = 10;
            // 
            // ultraLabel13
            // 
            Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel13.Appearance = appearance15;
            this.ultraLabel13.Location = new System.Drawing.Point(25, 113);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(100, 24);
            this.ultraLabel13.TabIndex = 9;
            this.ultraLabel13.Text = "3 - Dimensions";
            // 
            // ultraLabel12
            // 
            Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance16;
            this.ultraLabel12.Location = new System.Drawing.Point(25, 79);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel12.TabIndex = 8;
            this.ultraLabel12.Text = "2 -Dimensions";
            // 
            // ultraLabel11
            // 
            Appearance appearance17 = new Infragistics.Win.Appearance();
            appearance17.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.Appearance = appearance17;
            this.ultraLabel11.Location = new System.Drawing.Point(25, 44);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel11.TabIndex = 7;
            this.ultraLabel11.Text = "Layout";
            // 
            // chkHideMatrixHeader
            // 
            this.chkHideMatrixHeader.BackColor = System.Drawing.Color.Transparent;
            this.chkHideMatrixHeader.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkHideMatrixHeader.Location = new System.Drawing.Point(25, 166);
            this.chkHideMatrixHeader.Name = "chkHideMatrixHeader";
            this.chkHideMatrixHeader.Size = new System.Drawing.Size(130, 20);
            this.chkHideMatrixHeader.TabIndex = 1;
            this.chkHideMatrixHeader.Text = "Hide matrix header";
            // 
            // cmbMatrixDim2
            // 
            this.cmbMatrixDim2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbMatrixDim2.Location = new System.Drawing.Point(131, 75);
            this.cmbMatrixDim2.Name = "cmbMatrixDim2";
            this.cmbMatrixDim2.Size = new System.Drawing.Size(225, 21);
            this.cmbMatrixDim2.TabIndex = 6;
            // 
            // ultraLabel7
            // 
            Appearance appearance18 = new Infragistics.Win.Appearance();
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance18;
            this.ultraLabel7.Location = new System.Drawing.Point(25, 15);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel7.TabIndex = 4;
            this.ultraLabel7.Text = "No. of Columns";
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.panel3);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(852, 547);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblLookUpLength);
            this.panel3.Controls.Add(this.chkSupplierCurr);
            this.panel3.Controls.Add(this.ultraLabel2);
            this.panel3.Controls.Add(this.chkItemAlise);
            this.panel3.Controls.Add(this.chkMatrixSeq);
            this.panel3.Controls.Add(this.chkMatrixAtt);
            this.panel3.Controls.Add(this.cmbLookupCodeCheck);
            this.panel3.Controls.Add(this.txtLookupCodeLength);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(852, 547);
            this.panel3.TabIndex = 41;
            // 
            // lblLookUpLength
            // 
            Appearance appearance19 = new Infragistics.Win.Appearance();
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.lblLookUpLength.Appearance = appearance19;
            this.lblLookUpLength.Location = new System.Drawing.Point(30, 18);
            this.lblLookUpLength.Name = "lblLookUpLength";
            this.lblLookUpLength.Size = new System.Drawing.Size(195, 23);
            this.lblLookUpLength.TabIndex = 32;
            this.lblLookUpLength.Text = "Lookup Code Length:";
            // 
            // chkSupplierCurr
            // 
            this.chkSupplierCurr.BackColor = System.Drawing.Color.Transparent;
            this.chkSupplierCurr.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkSupplierCurr.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSupplierCurr.Location = new System.Drawing.Point(30, 156);
            this.chkSupplierCurr.Name = "chkSupplierCurr";
            this.chkSupplierCurr.Size = new System.Drawing.Size(394, 20);
            this.chkSupplierCurr.TabIndex = 40;
            this.chkSupplierCurr.Text = "Show Cost In Supplier Currency";
            // 
            // ultraLabel2
            // 
            Appearance appearance20 = new Infragistics.Win.Appearance();
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance20;
            this.ultraLabel2.Location = new System.Drawing.Point(30, 47);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(195, 25);
            this.ultraLabel2.TabIndex = 33;
            this.ultraLabel2.Text = "Lookup Code Length Check:";
            // 
            // chkItemAlise
            // 
            Appearance appearance21 = new Infragistics.Win.Appearance();
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BackColor2 = System.Drawing.Color.Transparent;
            this.chkItemAlise.Appearance = appearance21;
            this.chkItemAlise.BackColor = System.Drawing.Color.Transparent;
            this.chkItemAlise.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkItemAlise.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkItemAlise.Location = new System.Drawing.Point(30, 130);
            this.chkItemAlise.Name = "chkItemAlise";
            this.chkItemAlise.Size = new System.Drawing.Size(394, 20);
            this.chkItemAlise.TabIndex = 39;
            this.chkItemAlise.Text = "Create Item Aliases";
            // 
            // chkMatrixSeq
            // 
            this.chkMatrixSeq.BackColor = System.Drawing.Color.Transparent;
            this.chkMatrixSeq.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkMatrixSeq.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMatrixSeq.Location = new System.Drawing.Point(30, 78);
            this.chkMatrixSeq.Name = "chkMatrixSeq";
            this.chkMatrixSeq.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMatrixSeq.Size = new System.Drawing.Size(394, 20);
            this.chkMatrixSeq.TabIndex = 34;
            this.chkMatrixSeq.Text = "Use Sequential Number In Matrix";
            this.chkMatrixSeq.CheckedChanged += new System.EventHandler(this.chkMatrixSeq_CheckedChanged);
            // 
            // chkMatrixAtt
            // 
            Appearance appearance22 = new Infragistics.Win.Appearance();
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.chkMatrixAtt.Appearance = appearance22;
            this.chkMatrixAtt.BackColor = System.Drawing.Color.Transparent;
            this.chkMatrixAtt.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkMatrixAtt.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMatrixAtt.Location = new System.Drawing.Point(30, 104);
            this.chkMatrixAtt.Name = "chkMatrixAtt";
            this.chkMatrixAtt.Size = new System.Drawing.Size(394, 20);
            this.chkMatrixAtt.TabIndex = 38;
            this.chkMatrixAtt.Text = "Use Matrix Attributes";
            this.chkMatrixAtt.CheckedChanged += new System.EventHandler(this.chkMatrixAtt_CheckedChanged);
            // 
            // cmbLookupCodeCheck
            // 
            this.cmbLookupCodeCheck.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbLookupCodeCheck.Location = new System.Drawing.Point(231, 49);
            this.cmbLookupCodeCheck.Name = "cmbLookupCodeCheck";
            this.cmbLookupCodeCheck.Size = new System.Drawing.Size(193, 21);
            this.cmbLookupCodeCheck.TabIndex = 36;
            // 
            // txtLookupCodeLength
            // 
            this.txtLookupCodeLength.Location = new System.Drawing.Point(231, 18);
            this.txtLookupCodeLength.MaxValue = 25;
            this.txtLookupCodeLength.MinValue = 0;
            this.txtLookupCodeLength.Name = "txtLookupCodeLength";
            this.txtLookupCodeLength.PromptChar = ' ';
            this.txtLookupCodeLength.Size = new System.Drawing.Size(193, 21);
            this.txtLookupCodeLength.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.txtLookupCodeLength.SpinIncrement = 1;
            this.txtLookupCodeLength.TabIndex = 37;
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.panel4);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(836, 508);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkDepartment);
            this.panel4.Controls.Add(this.chkBinLocation);
            this.panel4.Controls.Add(this.chkDescription);
            this.panel4.Controls.Add(this.chkWeight);
            this.panel4.Controls.Add(this.chkExtDescription);
            this.panel4.Controls.Add(this.chksubDesc3);
            this.panel4.Controls.Add(this.chkCategory);
            this.panel4.Controls.Add(this.chksubDesc2);
            this.panel4.Controls.Add(this.chksubDesc1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(836, 508);
            this.panel4.TabIndex = 9;
            // 
            // chkDepartment
            // 
            this.chkDepartment.BackColor = System.Drawing.Color.Transparent;
            this.chkDepartment.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkDepartment.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDepartment.Location = new System.Drawing.Point(22, 61);
            this.chkDepartment.Name = "chkDepartment";
            this.chkDepartment.Size = new System.Drawing.Size(256, 20);
            this.chkDepartment.TabIndex = 2;
            this.chkDepartment.Text = "Deaprtment";
            // 
            // chkBinLocation
            // 
            this.chkBinLocation.BackColor = System.Drawing.Color.Transparent;
            this.chkBinLocation.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkBinLocation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBinLocation.Location = new System.Drawing.Point(22, 217);
            this.chkBinLocation.Name = "chkBinLocation";
            this.chkBinLocation.Size = new System.Drawing.Size(256, 20);
            this.chkBinLocation.TabIndex = 8;
            this.chkBinLocation.Text = "BinLocation";
            // 
            // chkDescription
            // 
            this.chkDescription.BackColor = System.Drawing.Color.Transparent;
            this.chkDescription.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkDescription.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDescription.Location = new System.Drawing.Point(22, 9);
            this.chkDescription.Name = "chkDescription";
            this.chkDescription.Size = new System.Drawing.Size(256, 20);
            this.chkDescription.TabIndex = 0;
            this.chkDescription.Text = "Description";
            // 
            // chkWeight
            // 
            this.chkWeight.BackColor = System.Drawing.Color.Transparent;
            this.chkWeight.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkWeight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWeight.Location = new System.Drawing.Point(22, 191);
            this.chkWeight.Name = "chkWeight";
            this.chkWeight.Size = new System.Drawing.Size(256, 20);
            this.chkWeight.TabIndex = 7;
            this.chkWeight.Text = "Weight";
            // 
            // chkExtDescription
            // 
            this.chkExtDescription.BackColor = System.Drawing.Color.Transparent;
            this.chkExtDescription.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkExtDescription.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExtDescription.Location = new System.Drawing.Point(22, 35);
            this.chkExtDescription.Name = "chkExtDescription";
            this.chkExtDescription.Size = new System.Drawing.Size(256, 20);
            this.chkExtDescription.TabIndex = 1;
            this.chkExtDescription.Text = "Ext. Description";
            // 
            // chksubDesc3
            // 
            this.chksubDesc3.BackColor = System.Drawing.Color.Transparent;
            this.chksubDesc3.BackColorInternal = System.Drawing.Color.Transparent;
            this.chksubDesc3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chksubDesc3.Location = new System.Drawing.Point(22, 165);
            this.chksubDesc3.Name = "chksubDesc3";
            this.chksubDesc3.Size = new System.Drawing.Size(256, 20);
            this.chksubDesc3.TabIndex = 6;
            this.chksubDesc3.Text = "Sub Description 3";
            // 
            // chkCategory
            // 
            this.chkCategory.BackColor = System.Drawing.Color.Transparent;
            this.chkCategory.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkCategory.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCategory.Location = new System.Drawing.Point(22, 87);
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new System.Drawing.Size(256, 20);
            this.chkCategory.TabIndex = 3;
            this.chkCategory.Text = "Category";
            // 
            // chksubDesc2
            // 
            this.chksubDesc2.BackColor = System.Drawing.Color.Transparent;
            this.chksubDesc2.BackColorInternal = System.Drawing.Color.Transparent;
            this.chksubDesc2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chksubDesc2.Location = new System.Drawing.Point(22, 139);
            this.chksubDesc2.Name = "chksubDesc2";
            this.chksubDesc2.Size = new System.Drawing.Size(256, 20);
            this.chksubDesc2.TabIndex = 5;
            this.chksubDesc2.Text = "Sub Description 2";
            // 
            // chksubDesc1
            // 
            this.chksubDesc1.BackColor = System.Drawing.Color.Transparent;
            this.chksubDesc1.BackColorInternal = System.Drawing.Color.Transparent;
            this.chksubDesc1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chksubDesc1.Location = new System.Drawing.Point(22, 113);
            this.chksubDesc1.Name = "chksubDesc1";
            this.chksubDesc1.Size = new System.Drawing.Size(256, 20);
            this.chksubDesc1.TabIndex = 4;
            this.chksubDesc1.Text = "Sub Description 1";
            // 
            // ultraTabPageControl14
            // 
            this.ultraTabPageControl14.Controls.Add(this.panel5);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(836, 508);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtCost);
            this.panel5.Controls.Add(this.txtCalcOrder);
            this.panel5.Controls.Add(this.lblCost);
            this.panel5.Controls.Add(this.txtPriceC);
            this.panel5.Controls.Add(this.lblRCost);
            this.panel5.Controls.Add(this.txtPriceB);
            this.panel5.Controls.Add(this.lblPrice);
            this.panel5.Controls.Add(this.txtPriceA);
            this.panel5.Controls.Add(this.lblPriceA);
            this.panel5.Controls.Add(this.txtPrice);
            this.panel5.Controls.Add(this.lblPriceB);
            this.panel5.Controls.Add(this.txtRCost);
            this.panel5.Controls.Add(this.lblPriceC);
            this.panel5.Controls.Add(this.lblCalcOrder);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(836, 508);
            this.panel5.TabIndex = 14;
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(167, 18);
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(304, 21);
            this.txtCost.TabIndex = 7;
            // 
            // txtCalcOrder
            // 
            this.txtCalcOrder.Location = new System.Drawing.Point(167, 179);
            this.txtCalcOrder.Name = "txtCalcOrder";
            this.txtCalcOrder.Size = new System.Drawing.Size(304, 21);
            this.txtCalcOrder.TabIndex = 13;
            this.txtCalcOrder.Text = "C;RC;P;PA;PB;PC";
            // 
            // lblCost
            // 
            Appearance appearance23 = new Infragistics.Win.Appearance();
            appearance23.BackColor = System.Drawing.Color.Transparent;
            this.lblCost.Appearance = appearance23;
            this.lblCost.Location = new System.Drawing.Point(24, 22);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(137, 23);
            this.lblCost.TabIndex = 0;
            this.lblCost.Text = "Cost:";
            // 
            // txtPriceC
            // 
            this.txtPriceC.Location = new System.Drawing.Point(167, 152);
            this.txtPriceC.Name = "txtPriceC";
            this.txtPriceC.Size = new System.Drawing.Size(304, 21);
            this.txtPriceC.TabIndex = 12;
            // 
            // lblRCost
            // 
            Appearance appearance24 = new Infragistics.Win.Appearance();
            appearance24.BackColor = System.Drawing.Color.Transparent;
            this.lblRCost.Appearance = appearance24;
            this.lblRCost.Location = new System.Drawing.Point(24, 47);
            this.lblRCost.Name = "lblRCost";
            this.lblRCost.Size = new System.Drawing.Size(139, 23);
            this.lblRCost.TabIndex = 1;
            this.lblRCost.Text = "Replacement Cost:";
            // 
            // txtPriceB
            // 
            this.txtPriceB.Location = new System.Drawing.Point(167, 124);
            this.txtPriceB.Name = "txtPriceB";
            this.txtPriceB.Size = new System.Drawing.Size(304, 21);
            this.txtPriceB.TabIndex = 11;
            // 
            // lblPrice
            // 
            Appearance appearance25 = new Infragistics.Win.Appearance();
            appearance25.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Appearance = appearance25;
            this.lblPrice.Location = new System.Drawing.Point(24, 76);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(137, 23);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "Price:";
            // 
            // txtPriceA
            // 
            this.txtPriceA.Location = new System.Drawing.Point(167, 97);
            this.txtPriceA.Name = "txtPriceA";
            this.txtPriceA.Size = new System.Drawing.Size(304, 21);
            this.txtPriceA.TabIndex = 10;
            // 
            // lblPriceA
            // 
            Appearance appearance26 = new Infragistics.Win.Appearance();
            appearance26.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceA.Appearance = appearance26;
            this.lblPriceA.Location = new System.Drawing.Point(24, 98);
            this.lblPriceA.Name = "lblPriceA";
            this.lblPriceA.Size = new System.Drawing.Size(137, 23);
            this.lblPriceA.TabIndex = 3;
            this.lblPriceA.Text = "Price A:";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(167, 71);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(304, 21);
            this.txtPrice.TabIndex = 9;
            // 
            // lblPriceB
            // 
            Appearance appearance27 = new Infragistics.Win.Appearance();
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceB.Appearance = appearance27;
            this.lblPriceB.Location = new System.Drawing.Point(24, 127);
            this.lblPriceB.Name = "lblPriceB";
            this.lblPriceB.Size = new System.Drawing.Size(137, 23);
            this.lblPriceB.TabIndex = 4;
            this.lblPriceB.Text = "Price B:";
            // 
            // txtRCost
            // 
            this.txtRCost.Location = new System.Drawing.Point(167, 44);
            this.txtRCost.Name = "txtRCost";
            this.txtRCost.Size = new System.Drawing.Size(304, 21);
            this.txtRCost.TabIndex = 8;
            // 
            // lblPriceC
            // 
            Appearance appearance28 = new Infragistics.Win.Appearance();
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.lblPriceC.Appearance = appearance28;
            this.lblPriceC.Location = new System.Drawing.Point(24, 155);
            this.lblPriceC.Name = "lblPriceC";
            this.lblPriceC.Size = new System.Drawing.Size(139, 23);
            this.lblPriceC.TabIndex = 5;
            this.lblPriceC.Text = "Price C:";
            // 
            // lblCalcOrder
            // 
            Appearance appearance29 = new Infragistics.Win.Appearance();
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.lblCalcOrder.Appearance = appearance29;
            this.lblCalcOrder.Location = new System.Drawing.Point(24, 183);
            this.lblCalcOrder.Name = "lblCalcOrder";
            this.lblCalcOrder.Size = new System.Drawing.Size(139, 23);
            this.lblCalcOrder.TabIndex = 6;
            this.lblCalcOrder.Text = "Calc. Order:";
            // 
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.Controls.Add(this.pnlAutoMode);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(836, 508);
            // 
            // pnlAutoMode
            // 
            this.pnlAutoMode.Controls.Add(this.ctLItemLookupCode);
            this.pnlAutoMode.Controls.Add(this.ctlChildDiscription);
            this.pnlAutoMode.Controls.Add(this.ctlDescription);
            this.pnlAutoMode.Controls.Add(this.ctlChildLCode);
            this.pnlAutoMode.Controls.Add(this.ctlExtDiscription);
            this.pnlAutoMode.Controls.Add(this.ctlSDesc3);
            this.pnlAutoMode.Controls.Add(this.ctlBinLocation);
            this.pnlAutoMode.Controls.Add(this.ctlSDesc2);
            this.pnlAutoMode.Controls.Add(this.ctlSDesc1);
            this.pnlAutoMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAutoMode.Location = new System.Drawing.Point(0, 0);
        }
    }
}
