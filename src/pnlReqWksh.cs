/*
 * Shows read-only details of one requisition worksheet row in one of three stacked 580-pixel-wide
 * panels: entry, item and header. UpdateData picks a panel from the edit mode and band, hides the
 * other two, and has the matching UpdateData method fill that panel's value labels from a
 * DataRowView. A null row blanks them instead. Labels ending in 1 or 3 hold values, and labels
 * ending in 2 or 4 hold captions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MELDADEX.APP.Resources;
using MELDADEX.POP.BO;

namespace MELDADEX.POP
{
	public class pnlReqWksh : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlEntry;
		private System.Windows.Forms.Label lblSupplier1;
		private System.Windows.Forms.Label lblSupplier2;
		private System.Windows.Forms.Label lblDiskRate1;
		private System.Windows.Forms.Label lblQtyPerUOM1;
		private System.Windows.Forms.Label lblDiskRate2;
		private System.Windows.Forms.Label lblQtyPerUOM2;
		private System.Windows.Forms.Label lblShipTo1;
		private System.Windows.Forms.Label lblShipTo2;
		private System.Windows.Forms.Label lblReference1;
		private System.Windows.Forms.Label lblReference2;
		private System.Windows.Forms.Label lblAction1;
		private System.Windows.Forms.Label lblAction2;
		private System.Windows.Forms.Panel pnlItem;
		private System.Windows.Forms.Label lblTransferIn1;
		private System.Windows.Forms.Label lblOrderRel1;
		private System.Windows.Forms.Label lblOrderOpen1;
		private System.Windows.Forms.Label lblSales1;
		private System.Windows.Forms.Label lblOnHand1;
		private System.Windows.Forms.Label lblSales2;
		private System.Windows.Forms.Label lblOnHand2;
		private System.Windows.Forms.Label lblRetOrder1;
		private System.Windows.Forms.Label lblRetOrder2;
		private System.Windows.Forms.Label lblReorder2;
		private System.Windows.Forms.Label lblReorder1;
		private System.Windows.Forms.Label lblOrderStand1;
		private System.Windows.Forms.Label lblTransferOut1;
		private System.Windows.Forms.Label lblTransfer2;
		private System.Windows.Forms.Label lblOrder2;
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Label lblOrderAmt1;
		private System.Windows.Forms.Label lblOrderAmt2;
		private System.Windows.Forms.Label lblSuplMinAmt1;
		private System.Windows.Forms.Label lblSuplMinAmt2;
		private System.Windows.Forms.Label lblShipTo3;
		private System.Windows.Forms.Label lblShipTo4;
		private System.Windows.Forms.Label lblSupplier3;
		private System.Windows.Forms.Label lblSupplier4;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		public pnlReqWksh()
		{
			InitializeComponent();
			// The designer places pnlItem at y=52 and pnlHeader at y=104. Moving both to the
			// origin stacks all three panels in one spot, so the Visible switches in UpdateData
			// alone decide which panel shows.
			pnlItem.Location = new Point(0, 0);
            pnlHeader.Location = new Point(0, 0);


			// Must run after InitializeComponent, because it overwrites the designer's literal
			// captions with localized resource text. In the reverse order, the designer text would
			// win.
			AssignLabel();
		}
		private void AssignLabel()
		{
			lblAction2.Text = AppResource.LBL_ACTION + ":";
			lblReference2.Text = AppResource.COL_REF + ":";
			lblShipTo2.Text = AppResource.ORDERCARD_LBL_SHIPTO + ":";
			lblQtyPerUOM2.Text = AppResource.LBL_QTY_PER_UOM + ":";
			lblDiskRate2.Text = AppResource.LBL_DISC_RATE + ":";
			lblSupplier2.Text = AppResource.LOTMATRIX_SUPPLIER + ":";
			
			lblOnHand2.Text = AppResource.LBL_ON_HAND + ":";
			lblSales2.Text = AppResource.MENU_CUSTOMER + ":";
			lblOrder2.Text = AppResource.LBL_ORDER_STANDING + ":";
			lblTransfer2.Text = AppResource.LBL_TRANSFER_IN_OUT + ":";
			lblRetOrder2.Text = AppResource.LBL_RETURN + ":";
			lblReorder2.Text = AppResource.ITEMCARD_GRB_REORDER + ":";
			
			lblOrderAmt2.Text = AppResource.LBL_ORDER_AMOUNT + ":";
			lblSuplMinAmt2.Text = AppResource.LBL_SUPP_MIN_AMT + ":";

            lblShipTo4.Text = AppResource.ORDERCARD_LBL_SHIPTO + ":";
            lblSupplier4.Text = AppResource.LOTMATRIX_SUPPLIER + ":";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlEntry = new System.Windows.Forms.Panel();
			this.lblSupplier1 = new System.Windows.Forms.Label();
			this.lblSupplier2 = new System.Windows.Forms.Label();
			this.lblDiskRate1 = new System.Windows.Forms.Label();
			this.lblQtyPerUOM1 = new System.Windows.Forms.Label();
			this.lblDiskRate2 = new System.Windows.Forms.Label();
			this.lblQtyPerUOM2 = new System.Windows.Forms.Label();
			this.lblShipTo1 = new System.Windows.Forms.Label();
			this.lblShipTo2 = new System.Windows.Forms.Label();
			this.lblReference1 = new System.Windows.Forms.Label();
			this.lblReference2 = new System.Windows.Forms.Label();
			this.lblAction1 = new System.Windows.Forms.Label();
			this.lblAction2 = new System.Windows.Forms.Label();
			this.pnlItem = new System.Windows.Forms.Panel();
			this.lblTransferOut1 = new System.Windows.Forms.Label();
			this.lblOrderStand1 = new System.Windows.Forms.Label();
			this.lblReorder2 = new System.Windows.Forms.Label();
			this.lblReorder1 = new System.Windows.Forms.Label();
			this.lblRetOrder1 = new System.Windows.Forms.Label();
			this.lblRetOrder2 = new System.Windows.Forms.Label();
			this.lblTransferIn1 = new System.Windows.Forms.Label();
			this.lblOrderRel1 = new System.Windows.Forms.Label();
			this.lblOrderOpen1 = new System.Windows.Forms.Label();
			this.lblSales1 = new System.Windows.Forms.Label();
			this.lblOnHand1 = new System.Windows.Forms.Label();
			this.lblTransfer2 = new System.Windows.Forms.Label();
			this.lblOrder2 = new System.Windows.Forms.Label();
			this.lblSales2 = new System.Windows.Forms.Label();
			this.lblOnHand2 = new System.Windows.Forms.Label();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblOrderAmt1 = new System.Windows.Forms.Label();
			this.lblOrderAmt2 = new System.Windows.Forms.Label();
			this.lblSuplMinAmt1 = new System.Windows.Forms.Label();
			this.lblSuplMinAmt2 = new System.Windows.Forms.Label();
            this.lblShipTo3 = new System.Windows.Forms.Label();
            this.lblShipTo4 = new System.Windows.Forms.Label();
            this.lblSupplier3 = new System.Windows.Forms.Label();
            this.lblSupplier4 = new System.Windows.Forms.Label();
			this.pnlEntry.SuspendLayout();
			this.pnlItem.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlEntry
			// 
			this.pnlEntry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlEntry.Controls.Add(this.lblSupplier1);
			this.pnlEntry.Controls.Add(this.lblSupplier2);
			this.pnlEntry.Controls.Add(this.lblDiskRate1);
			this.pnlEntry.Controls.Add(this.lblQtyPerUOM1);
			this.pnlEntry.Controls.Add(this.lblDiskRate2);
			this.pnlEntry.Controls.Add(this.lblQtyPerUOM2);
			this.pnlEntry.Controls.Add(this.lblShipTo1);
			this.pnlEntry.Controls.Add(this.lblShipTo2);
			this.pnlEntry.Controls.Add(this.lblReference1);
			this.pnlEntry.Controls.Add(this.lblReference2);
			this.pnlEntry.Controls.Add(this.lblAction1);
			this.pnlEntry.Controls.Add(this.lblAction2);
			this.pnlEntry.Location = new System.Drawing.Point(0, 0);
			this.pnlEntry.Name = "pnlEntry";
			this.pnlEntry.Size = new System.Drawing.Size(580, 44);
			this.pnlEntry.TabIndex = 0;
			// 
			// lblSupplier1
			// 
			this.lblSupplier1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplier1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSupplier1.Location = new System.Drawing.Point(524, 21);
			this.lblSupplier1.Name = "lblSupplier1";
			this.lblSupplier1.Size = new System.Drawing.Size(48, 16);
			this.lblSupplier1.TabIndex = 45;
			this.lblSupplier1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSupplier2
			// 
			this.lblSupplier2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplier2.Location = new System.Drawing.Point(524, 5);
			this.lblSupplier2.Name = "lblSupplier2";
			this.lblSupplier2.Size = new System.Drawing.Size(48, 16);
			this.lblSupplier2.TabIndex = 44;
			this.lblSupplier2.Text = "Supplier:";
			// 
			// lblDiskRate1
			// 
			this.lblDiskRate1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDiskRate1.Location = new System.Drawing.Point(444, 21);
			this.lblDiskRate1.Name = "lblDiskRate1";
			this.lblDiskRate1.Size = new System.Drawing.Size(72, 16);
			this.lblDiskRate1.TabIndex = 43;
			this.lblDiskRate1.Text = "0";
			this.lblDiskRate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblQtyPerUOM1
			// 
			this.lblQtyPerUOM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblQtyPerUOM1.Location = new System.Drawing.Point(364, 21);
			this.lblQtyPerUOM1.Name = "lblQtyPerUOM1";
			this.lblQtyPerUOM1.Size = new System.Drawing.Size(72, 16);
			this.lblQtyPerUOM1.TabIndex = 42;
			this.lblQtyPerUOM1.Text = "0";
			this.lblQtyPerUOM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDiskRate2
			// 
			this.lblDiskRate2.Location = new System.Drawing.Point(444, 5);
			this.lblDiskRate2.Name = "lblDiskRate2";
			this.lblDiskRate2.Size = new System.Drawing.Size(72, 16);
			this.lblDiskRate2.TabIndex = 41;
			this.lblDiskRate2.Text = "Disc. Rate:";
			// 
			// lblQtyPerUOM2
			// 
			this.lblQtyPerUOM2.Location = new System.Drawing.Point(364, 5);
			this.lblQtyPerUOM2.Name = "lblQtyPerUOM2";
			this.lblQtyPerUOM2.Size = new System.Drawing.Size(76, 16);
			this.lblQtyPerUOM2.TabIndex = 40;
			this.lblQtyPerUOM2.Text = "Qty per UOM:";
			// 
			// lblShipTo1
			// 
			this.lblShipTo1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblShipTo1.Location = new System.Drawing.Point(196, 21);
			this.lblShipTo1.Name = "lblShipTo1";
			this.lblShipTo1.Size = new System.Drawing.Size(160, 16);
			this.lblShipTo1.TabIndex = 39;
			this.lblShipTo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblShipTo2
			// 
			this.lblShipTo2.Location = new System.Drawing.Point(196, 5);
			this.lblShipTo2.Name = "lblShipTo2";
			this.lblShipTo2.Size = new System.Drawing.Size(160, 16);
			this.lblShipTo2.TabIndex = 38;
			this.lblShipTo2.Text = "Ship To:";
			// 
			// lblReference1
			// 
			this.lblReference1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblReference1.Location = new System.Drawing.Point(72, 21);
			this.lblReference1.Name = "lblReference1";
			this.lblReference1.Size = new System.Drawing.Size(116, 16);
			this.lblReference1.TabIndex = 37;
			this.lblReference1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblReference2
			// 
			this.lblReference2.Location = new System.Drawing.Point(72, 5);
			this.lblReference2.Name = "lblReference2";
			this.lblReference2.Size = new System.Drawing.Size(116, 16);
			this.lblReference2.TabIndex = 36;
			this.lblReference2.Text = "Reference:";
			// 
			// lblAction1
			// 
			this.lblAction1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAction1.Location = new System.Drawing.Point(8, 21);
			this.lblAction1.Name = "lblAction1";
			this.lblAction1.Size = new System.Drawing.Size(60, 16);
			this.lblAction1.TabIndex = 35;
			this.lblAction1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAction2
			// 
			this.lblAction2.Location = new System.Drawing.Point(8, 5);
			this.lblAction2.Name = "lblAction2";
			this.lblAction2.Size = new System.Drawing.Size(60, 16);
			this.lblAction2.TabIndex = 34;
			this.lblAction2.Text = "Action:";
			// 
			// pnlItem
			// 
            this.pnlItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlItem.Controls.Add(this.lblTransferOut1);
			this.pnlItem.Controls.Add(this.lblOrderStand1);
			this.pnlItem.Controls.Add(this.lblReorder2);
			this.pnlItem.Controls.Add(this.lblReorder1);
			this.pnlItem.Controls.Add(this.lblRetOrder1);
			this.pnlItem.Controls.Add(this.lblRetOrder2);
			this.pnlItem.Controls.Add(this.lblTransferIn1);
			this.pnlItem.Controls.Add(this.lblOrderRel1);
			this.pnlItem.Controls.Add(this.lblOrderOpen1);
			this.pnlItem.Controls.Add(this.lblSales1);
			this.pnlItem.Controls.Add(this.lblOnHand1);
			this.pnlItem.Controls.Add(this.lblTransfer2);
			this.pnlItem.Controls.Add(this.lblOrder2);
			this.pnlItem.Controls.Add(this.lblSales2);
			this.pnlItem.Controls.Add(this.lblOnHand2);
			this.pnlItem.Location = new System.Drawing.Point(0,52+0);
			this.pnlItem.Name = "pnlItem";
			this.pnlItem.Size = new System.Drawing.Size(580, 44);
			this.pnlItem.TabIndex = 1;
			// 
			// lblTransferOut1
			// 
			this.lblTransferOut1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTransferOut1.Location = new System.Drawing.Point(364, 20);
			this.lblTransferOut1.Name = "lblTransferOut1";
			this.lblTransferOut1.Size = new System.Drawing.Size(48, 16);
			this.lblTransferOut1.TabIndex = 41;
			this.lblTransferOut1.Text = "0";
			this.lblTransferOut1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOrderStand1
			// 
			this.lblOrderStand1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOrderStand1.Location = new System.Drawing.Point(256, 20);
			this.lblOrderStand1.Name = "lblOrderStand1";
			this.lblOrderStand1.Size = new System.Drawing.Size(48, 16);
			this.lblOrderStand1.TabIndex = 40;
			this.lblOrderStand1.Text = "0";
			this.lblOrderStand1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblReorder2
			// 
			this.lblReorder2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblReorder2.Location = new System.Drawing.Point(504, 4);
			this.lblReorder2.Name = "lblReorder2";
			this.lblReorder2.Size = new System.Drawing.Size(68, 16);
			this.lblReorder2.TabIndex = 39;
			this.lblReorder2.Text = "Reorder:";
			// 
			// lblReorder1
			// 
			this.lblReorder1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblReorder1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblReorder1.Location = new System.Drawing.Point(504, 20);
			this.lblReorder1.Name = "lblReorder1";
			this.lblReorder1.Size = new System.Drawing.Size(68, 16);
			this.lblReorder1.TabIndex = 38;
			this.lblReorder1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRetOrder1
			// 
			this.lblRetOrder1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRetOrder1.Location = new System.Drawing.Point(420, 20);
			this.lblRetOrder1.Name = "lblRetOrder1";
			this.lblRetOrder1.Size = new System.Drawing.Size(64, 16);
			this.lblRetOrder1.TabIndex = 37;
			this.lblRetOrder1.Text = "0";
			this.lblRetOrder1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRetOrder2
			// 
			this.lblRetOrder2.Location = new System.Drawing.Point(420, 4);
			this.lblRetOrder2.Name = "lblRetOrder2";
			this.lblRetOrder2.Size = new System.Drawing.Size(64, 16);
			this.lblRetOrder2.TabIndex = 36;
			this.lblRetOrder2.Text = "Return:";
			// 
			// lblTransferIn1
			// 
			this.lblTransferIn1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTransferIn1.Location = new System.Drawing.Point(312, 20);
			this.lblTransferIn1.Name = "lblTransferIn1";
			this.lblTransferIn1.Size = new System.Drawing.Size(48, 16);
			this.lblTransferIn1.TabIndex = 35;
			this.lblTransferIn1.Text = "0";
			this.lblTransferIn1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOrderRel1
			// 
			this.lblOrderRel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOrderRel1.Location = new System.Drawing.Point(204, 20);
			this.lblOrderRel1.Name = "lblOrderRel1";
			this.lblOrderRel1.Size = new System.Drawing.Size(48, 16);
			this.lblOrderRel1.TabIndex = 34;
			this.lblOrderRel1.Text = "0";
			this.lblOrderRel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOrderOpen1
			// 
			this.lblOrderOpen1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOrderOpen1.Location = new System.Drawing.Point(152, 20);
			this.lblOrderOpen1.Name = "lblOrderOpen1";
			this.lblOrderOpen1.Size = new System.Drawing.Size(48, 16);
			this.lblOrderOpen1.TabIndex = 33;
			this.lblOrderOpen1.Text = "0";
			this.lblOrderOpen1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSales1
			// 
			this.lblSales1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSales1.Location = new System.Drawing.Point(80, 20);
			this.lblSales1.Name = "lblSales1";
			this.lblSales1.Size = new System.Drawing.Size(64, 16);
			this.lblSales1.TabIndex = 32;
			this.lblSales1.Text = "0";
			this.lblSales1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOnHand1
			// 
			this.lblOnHand1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOnHand1.Location = new System.Drawing.Point(8, 20);
			this.lblOnHand1.Name = "lblOnHand1";
			this.lblOnHand1.Size = new System.Drawing.Size(64, 16);
			this.lblOnHand1.TabIndex = 31;
			this.lblOnHand1.Text = "0";
			this.lblOnHand1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTransfer2
			// 
			this.lblTransfer2.Location = new System.Drawing.Point(312, 4);
			this.lblTransfer2.Name = "lblTransfer2";
			this.lblTransfer2.Size = new System.Drawing.Size(100, 16);
			this.lblTransfer2.TabIndex = 30;
			this.lblTransfer2.Text = "Transfer In/Out:";
			// 
			// lblOrder2
			// 
			this.lblOrder2.Location = new System.Drawing.Point(152, 4);
			this.lblOrder2.Name = "lblOrder2";
			this.lblOrder2.Size = new System.Drawing.Size(152, 16);
			this.lblOrder2.TabIndex = 28;
			this.lblOrder2.Text = "Order Open/Rel./Standing";
			// 
			// lblSales2
			// 
			this.lblSales2.Location = new System.Drawing.Point(80, 4);
			this.lblSales2.Name = "lblSales2";
			this.lblSales2.Size = new System.Drawing.Size(64, 16);
			this.lblSales2.TabIndex = 27;
			this.lblSales2.Text = "Customer:";
			// 
			// lblOnHand2
			// 
			this.lblOnHand2.Location = new System.Drawing.Point(8, 4);
			this.lblOnHand2.Name = "lblOnHand2";
			this.lblOnHand2.Size = new System.Drawing.Size(68, 16);
			this.lblOnHand2.TabIndex = 26;
			this.lblOnHand2.Text = "On Hand:";
			// 
			// pnlHeader
			// 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHeader.Controls.Add(this.lblSupplier3);
            this.pnlHeader.Controls.Add(this.lblSupplier4);
			this.pnlHeader.Controls.Add(this.lblShipTo3);
            this.pnlHeader.Controls.Add(this.lblShipTo4);
			this.pnlHeader.Controls.Add(this.lblSuplMinAmt1);
			this.pnlHeader.Controls.Add(this.lblSuplMinAmt2);
			this.pnlHeader.Controls.Add(this.lblOrderAmt1);
			this.pnlHeader.Controls.Add(this.lblOrderAmt2);
			this.pnlHeader.Location = new System.Drawing.Point(0,104+0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(580, 44);
			this.pnlHeader.TabIndex = 2;
			// 
			// lblOrderAmt1
			// 
			this.lblOrderAmt1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblOrderAmt1.Location = new System.Drawing.Point(8, 21);
			this.lblOrderAmt1.Name = "lblOrderAmt1";
			this.lblOrderAmt1.Size = new System.Drawing.Size(100, 16);
			this.lblOrderAmt1.TabIndex = 33;
			this.lblOrderAmt1.Text = "0";
			this.lblOrderAmt1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOrderAmt2
			// 
			this.lblOrderAmt2.Location = new System.Drawing.Point(8, 5);
			this.lblOrderAmt2.Name = "lblOrderAmt2";
			this.lblOrderAmt2.Size = new System.Drawing.Size(100, 16);
			this.lblOrderAmt2.TabIndex = 32;
			this.lblOrderAmt2.Text = "Order Amount:";
			// 
			// lblSuplMinAmt1
			// 
			this.lblSuplMinAmt1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSuplMinAmt1.Location = new System.Drawing.Point(116, 21);
			this.lblSuplMinAmt1.Name = "lblSuplMinAmt1";
			this.lblSuplMinAmt1.Size = new System.Drawing.Size(100, 16);
			this.lblSuplMinAmt1.TabIndex = 35;
			this.lblSuplMinAmt1.Text = "0";
			this.lblSuplMinAmt1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSuplMinAmt2
			// 
			this.lblSuplMinAmt2.Location = new System.Drawing.Point(116, 5);
			this.lblSuplMinAmt2.Name = "lblSuplMinAmt2";
			this.lblSuplMinAmt2.Size = new System.Drawing.Size(100, 16);
			this.lblSuplMinAmt2.TabIndex = 34;
			this.lblSuplMinAmt2.Text = "Supplier Min. Amt:";
			// 
			// lblShipTo3
			// 
			this.lblShipTo3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblShipTo3.Location = new System.Drawing.Point(224, 21);
			this.lblShipTo3.Name = "lblShipTo3";
			this.lblShipTo3.Size = new System.Drawing.Size(188, 16);
			this.lblShipTo3.TabIndex = 41;
			this.lblShipTo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblShipTo4
			// 
			this.lblShipTo4.Location = new System.Drawing.Point(224, 5);
			this.lblShipTo4.Name = "lblShipTo4";
			this.lblShipTo4.Size = new System.Drawing.Size(188, 16);
			this.lblShipTo4.TabIndex = 40;
			this.lblShipTo4.Text = "Ship To:";
			// 
			// lblSupplier3
			// 
			this.lblSupplier3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplier3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSupplier3.Location = new System.Drawing.Point(420, 21);
			this.lblSupplier3.Name = "lblSupplier3";
			this.lblSupplier3.Size = new System.Drawing.Size(152, 16);
			this.lblSupplier3.TabIndex = 47;
			this.lblSupplier3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSupplier4
			// 
			this.lblSupplier4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblSupplier4.Location = new System.Drawing.Point(420, 5);
			this.lblSupplier4.Name = "lblSupplier4";
			this.lblSupplier4.Size = new System.Drawing.Size(152, 16);
			this.lblSupplier4.TabIndex = 46;
			this.lblSupplier4.Text = "Supplier:";
			// 
			// pnlReqWksh
			// 
            this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlItem);
			this.Controls.Add(this.pnlEntry);
			this.Name = "pnlReqWksh";
			this.Size = new System.Drawing.Size(580, 152);
			this.pnlEntry.ResumeLayout(false);
			this.pnlItem.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Maps mode and band to a panel code: 1 is the item panel, 2 is the header panel, and
		/// anything else is the entry panel. For example, wkshViewByItem with band 0 gives 1, while
		/// wkshViewBySupplier with band 1 gives 0, so the entry panel shows.
		/// </summary>
		public void UpdateData(BusinessRule br, boReqWkshEditMode mode, int band, System.Data.DataRowView row)
		{
			int mm = 0;

			switch (mode)
			{
				case boReqWkshEditMode.wkshViewByItem:
					if (band == 0) mm = 1;
					break;

				case boReqWkshEditMode.wkshViewBySupplier:
					if (band == 0) mm = 2;
					break;
			}

			switch (mm)
			{
				case 1:
					pnlEntry.Visible = false;
					pnlHeader.Visible = false;
					pnlItem.Visible = true;
					UpdateDataItem(br, row);
					break;

				case 2:
					pnlEntry.Visible = false;
					pnlItem.Visible = false;
					pnlHeader.Visible = true;
					UpdateDataHeader(br, row);
					break;

				// This branch also covers any mode other than the two by-item and by-supplier
				// views.
				default:
					pnlItem.Visible = false;
                    pnlHeader.Visible = false;
					pnlEntry.Visible = true;
					UpdateDataEntry(br, row);
					break;
			}
		}

		/// <summary>
		/// A null row clears all six entry values rather than leaving the previous row's text
		/// visible.
		/// </summary>
		public void UpdateDataEntry(BusinessRule br, System.Data.DataRowView row)
		{
			if (row == null)
			{
				lblAction1.Text = string.Empty;
				lblReference1.Text = string.Empty;
				lblShipTo1.Text = string.Empty;
				lblQtyPerUOM1.Text = string.Empty;
				lblDiskRate1.Text = string.Empty;
				lblSupplier1.Text = string.Empty;
			}
			else
			{
				// Action and ship-to display text comes from session text-option lists
				// ("reqwksh_action", "order_loctype"), looked up by the row's raw code.
				lblAction1.Text = br.Session.TextOpt["reqwksh_action", row["ActType"]];
				lblReference1.Text = row["ReferenceNumber"].ToString();
				lblShipTo1.Text = br.Session.TextOpt["order_loctype", row["LocationType"]];
				lblQtyPerUOM1.Text = row["QtyPerUOM"].ToString();
				// The f specifier gives fixed-point text with the current culture's default
				// decimals, so a rate of 5 shows as "5.00%" under en-US.
				lblDiskRate1.Text = string.Format("{0:f}%", row["LineDiscRate"]);
				lblSupplier1.Text = row["SupplierName"].ToString();
			}
		}

		/// <summary>
		/// Quantities are shown through plain ToString, so no rounding or culture-specific number
		/// formatting is applied.
		/// </summary>
		public void UpdateDataItem(BusinessRule br, System.Data.DataRowView row)
		{
			if (row == null)
			{
				lblOnHand1.Text = string.Empty;
				lblSales1.Text = string.Empty;
				lblOrderOpen1.Text = string.Empty;
				lblOrderRel1.Text = string.Empty;
				lblOrderStand1.Text = string.Empty;
				lblTransferIn1.Text = string.Empty;
				lblTransferOut1.Text = string.Empty;
				lblRetOrder1.Text = string.Empty;
				lblReorder1.Text = string.Empty;
			}
			else
			{
				lblOnHand1.Text = row["QtyStock"].ToString();
				lblSales1.Text = row["QtySales"].ToString();
				lblOrderOpen1.Text = row["QtyPurchOpen"].ToString();
				lblOrderRel1.Text = row["QtyPurchReleased"].ToString();
				lblOrderStand1.Text = row["QtyPurchStanding"].ToString();
				lblTransferIn1.Text = row["QtyTransferIn"].ToString();
				lblTransferOut1.Text = row["QtyTransferOut"].ToString();
				lblRetOrder1.Text = row["QtyReturn"].ToString();
				// Joins the reorder point and restock level with a slash, so 10 and 50 show as
				// "10/50".
				lblReorder1.Text = string.Format("{0}/{1}", row["ReorderPoint"], row["RestockLevel"]);
			}
		}

		/// <summary>
		/// Money values here are formatted with the culture of the row's own currency, not the
		/// thread culture.
		/// </summary>
		public void UpdateDataHeader(BusinessRule br, System.Data.DataRowView row)
		{
			if (row == null)
			{
				lblOrderAmt1.Text = string.Empty;
				lblSuplMinAmt1.Text = string.Empty;
				lblShipTo3.Text = string.Empty;
                lblSupplier3.Text = string.Empty;
			}
			else
			{
				// The unboxing cast requires CurrencyID to hold an Int32; a boxed value of any
				// other type throws InvalidCastException.
				horCurrency cur = br.Shared.Currency[(System.Int32)row["CurrencyID"]];
				// The shown order amount is the sum of TotalAmount and OrderAmount, both unboxed
				// as decimal. For example, 120.00 + 30.50 shows as "$150.50" under an en-US
				// currency culture.
				lblOrderAmt1.Text = string.Format(cur.Culture, "{0:c}", (decimal)row["TotalAmount"] + (decimal)row["OrderAmount"]);
				lblSuplMinAmt1.Text = string.Format(cur.Culture, "{0:c}", row["SupplierMinAmt"]);
				lblShipTo3.Text = br.Session.TextOpt["order_loctype", row["LocationType"]];
				lblSupplier3.Text = row["SupplierName"].ToString(); 				
			}
		}
	}
}
