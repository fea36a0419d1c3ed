/*
 * Builds the order screen's ribbon content on an UltraToolbarsManager by inserting two groups into
 * the HOME tab: one of order functions and one of view actions. Each tool gets its images, caption
 * and hidden state through its shared properties. It is then registered in the manager's Tools
 * collection, and only after that placed into a group or popup menu by its string key. Separators
 * inside each group are set last, by looking the tools up through the ribbon path, so the order of
 * these steps matters.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Core.Shared;
using MELDADEX.APP.Core.Shared.Contracts;
using ApplicationResource = MELDADEX.APP.Resources.AppResource;

namespace MELDADEX.POP
{
    public class MenuManager
    {
        /// <summary>
        /// Adds the functions and view groups with every tool starting hidden. It expects a tab
        /// keyed HOME to exist, and calling it a second time would try to register the same tool
        /// keys again.
        /// </summary>
        public static void CreateOrderToolBarMenu(UltraToolbarsManager manager)
        {
            // The key "FUNC" is used later to reach this group through
            // manager.Ribbon.Tabs["HOME"].Groups["FUNC"], so the two strings must match.
            RibbonGroup FUNC = new RibbonGroup("FUNC");
            FUNC.Caption = ApplicationResource.LBL_FUCTIONS;


            // Index 3 makes this the fourth group of the HOME tab; the view group is inserted at
            // index 4, right after it.
            manager.Ribbon.Tabs["HOME"].Groups.Insert(3, FUNC);

            ButtonTool find = new ButtonTool("Find");
            find.SharedProps.DisplayStyle = ToolDisplayStyle.TextAndImageAlways;
            find.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Find_2_48;
            find.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Find_2_24;
            // Hidden through SharedProps, which every instance of the tool shares, so the copy
            // placed in the group is hidden as well.
            find.SharedProps.Visible = false;
            // Find is registered on its own, ahead of the batch below, but it still has to be in
            // the manager before the group's AddToolRange refers to "Find".
            manager.Tools.Add(find);

            // CreateItem is a Button Tool
            ToolBase CreateItem = new ButtonTool("CreateItem");
            CreateItem.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.create_item_6_48;
            CreateItem.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.create_item_6_24;
            CreateItem.SharedProps.Caption = ApplicationResource.LBL_CREATE_ITEM;
            CreateItem.InstanceProps.IsFirstInGroup = true;
            CreateItem.SharedProps.Visible = false;

            // Create a Popup Menu Tool and specify the tools for its root menu.
            PopupMenuTool pmtMenu = new PopupMenuTool("FUNCTION");
            pmtMenu.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.formula_7_48;
            pmtMenu.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.formula_7_24;
            pmtMenu.SharedProps.DisplayStyle = ToolDisplayStyle.TextAndImageAlways;
            pmtMenu.SharedProps.Caption = ApplicationResource.LBL_FUCTIONS;
            // The popup is registered before its children exist; its items are attached by key
            // only after those buttons have been added to the manager.
            manager.Tools.Add(pmtMenu);
            pmtMenu.SharedProps.Visible = false;

            ButtonTool fcalculatecost = new ButtonTool("FCALCCOST");
            fcalculatecost.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.recalculate_cost___Discounts_6_48;
            fcalculatecost.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.recalculate_cost___Discounts_6_24;
            fcalculatecost.SharedProps.Caption = ApplicationResource.LBL_RECALC_COST_DISCOUNT;
            fcalculatecost.SharedProps.Visible = false;


            ButtonTool fcurrency = new ButtonTool("FCURRENCY");
            fcurrency.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.update_currency_exchange_rate_3_48;
            fcurrency.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.update_currency_exchange_rate_3_24;
            fcurrency.SharedProps.Caption = ApplicationResource.LBL_CURR_EXCHANGE_RATE;
            fcurrency.SharedProps.Visible = false;

            ToolBase fcopyorder = new ButtonTool("FCOPYORDER");
            fcopyorder.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.update_currency_exchange_rate_3_48;
            fcopyorder.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.update_currency_exchange_rate_3_24;
            fcopyorder.SharedProps.Caption = ApplicationResource.LBL_COPY_ORDER;
            fcopyorder.SharedProps.Visible = false;

            // STATUS gets only its key and hidden state here, with no caption or image.
            ButtonTool status = new ButtonTool("STATUS");
            status.SharedProps.Visible = false;

            ButtonTool Deliver = new ButtonTool("DELIVER");
            Deliver.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Delivery_6_48;
            Deliver.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Delivery_6_24;
            Deliver.SharedProps.Visible = false;

            ButtonTool Ship = new ButtonTool("SHIP");
            Ship.SharedProps.Caption = ApplicationResource.LBL_SHIP;
            // The Tag holds the Shipped status value, so a handler can read it from the tool's
            // shared properties.
            Ship.SharedProps.Tag = POAndTransferOrderStatus.Shipped;
            Ship.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Delivery_6_48;
            Ship.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Delivery_6_24;
            Ship.SharedProps.Visible = false;



            // This batch must come before the two AddToolRange calls below, which resolve each key
            // against manager.Tools; a key not registered here, or spelt differently, cannot be
            // resolved there.
            manager.Tools.AddRange(new ToolBase[] {  CreateItem, fcalculatecost, fcurrency, fcopyorder, status, Deliver, Ship });
            // The FUNCTION popup lists these three buttons in this order, while the buttons
            // themselves stay registered in manager.Tools.
            pmtMenu.Tools.AddToolRange(new string[] { "FCALCCOST", "FCURRENCY", "FCOPYORDER" });
            // The group order is Find, CreateItem, FUNCTION, DELIVER, SHIP, STATUS. The separators
            // set below start new clusters at FUNCTION, DELIVER, SHIP and STATUS, which leaves
            // Find and CreateItem together in the first cluster.
            FUNC.Tools.AddToolRange(new string[] { "Find", "CreateItem", "FUNCTION", "DELIVER", "SHIP", "STATUS" });
            FUNC.PreferredToolSize = RibbonToolSize.Large;
            // These lookups reach the group's own instances of the tools, so they only work after
            // AddToolRange has placed them. Setting IsFirstInGroup draws a separator before each
            // named tool.
            manager.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["FUNCTION"].InstanceProps.IsFirstInGroup = true;
            manager.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["STATUS"].InstanceProps.IsFirstInGroup = true;
            manager.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["DELIVER"].InstanceProps.IsFirstInGroup = true;
            manager.Ribbon.Tabs["HOME"].Groups["FUNC"].Tools["SHIP"].InstanceProps.IsFirstInGroup = true;

            // The local named Tools is the VIEW ribbon group, so Tools.Tools below is that group's
            // tool collection, not the manager's.
            RibbonGroup Tools = new RibbonGroup("VIEW");
            Tools.Caption = ApplicationResource.ATN_View;
            manager.Ribbon.Tabs["HOME"].Groups.Insert(4, Tools);



            ButtonTool Matrix = new ButtonTool("MATRIX");
            Matrix.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.matrix_layout_5_48;
            Matrix.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.matrix_layout_5_24;
            Matrix.SharedProps.DisplayStyle = ToolDisplayStyle.TextAndImageAlways;
            Matrix.SharedProps.Caption = ApplicationResource.LBL_MATRIX;
            Matrix.SharedProps.Visible = false;

            // HISTORY is a popup menu that gets only a small image, unlike most tools here.
            PopupMenuTool History = new PopupMenuTool("HISTORY");
            History.SharedProps.DisplayStyle = ToolDisplayStyle.TextAndImageAlways;
            History.SharedProps.Caption = ApplicationResource.ITEMCARD_GRB_HISTORY;
            History.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.History_2_24;
            History.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Default;
            manager.Tools.Add(History);

            // HISTDEL is created with just its key; it appears only as the single item of the
            // History popup.
            ButtonTool HistoryDelete = new ButtonTool("HISTDEL");
            // It is registered before AddTool because the popup refers to it by key.
            manager.Tools.Add(HistoryDelete);
            History.Tools.AddTool("HISTDEL");
            History.SharedProps.Visible = false;

            ToolBase Print = new ButtonTool("PRINT");
            Print.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Print_Statement_4_48;
            Print.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Print_Statement_4_24;
            Print.SharedProps.Caption = ApplicationResource.ATN_Print;
            Print.SharedProps.Visible = false;

            ButtonTool MovementRpt = new ButtonTool("MOVEMENTRPT");
            MovementRpt.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Item_Movement_2_48;
            MovementRpt.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Item_Movement_History_2_24;
            // The caption joins two resource strings with a space, so its text and word order
            // follow whatever those resources hold.
            MovementRpt.SharedProps.Caption = ApplicationResource.TAB_CAPTION_MOVEMENT + " " + ApplicationResource.RECEIPTFORMAT_LBL_REPORT;
            MovementRpt.SharedProps.Visible = false;

            ToolBase Email = new ButtonTool("EMAIL");
            Email.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Email_Statement_1_24;
            Email.SharedProps.Caption = ApplicationResource.COL_EMAIL;
            Email.InstanceProps.PreferredSizeOnRibbon = RibbonToolSize.Default;
            Email.SharedProps.Visible = false;


            // ENABLE and DISABLE are state buttons, each holding its own checked state; nothing
            // here ties them into one option set.
            StateButtonTool Enable = new StateButtonTool("ENABLE");
            Enable.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.Show_details_4_48;
            Enable.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.Show_details_4_24;
            Enable.SharedProps.Caption = ApplicationResource.LBL_SHOW_COMMENTS;
            Enable.SharedProps.Visible = false;


            StateButtonTool Disable = new StateButtonTool("DISABLE");
            Disable.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.POP.Properties.Resources.hide_details_2_48;
            Disable.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.POP.Properties.Resources.hide_details_2_24;
            Disable.SharedProps.Caption = ApplicationResource.LBL_HIDE_COMMENTS;
            Disable.SharedProps.Visible = false;

            // HISTORY is left out of this batch because it was registered when it was created. All
            // seven keys in the next call must be in the manager by then.
            manager.Tools.AddRange(new ToolBase[] { Matrix, Print, Email, Enable, Disable,MovementRpt });
            // The view order is MATRIX, HISTORY, EMAIL, PRINT, ENABLE, DISABLE, MOVEMENTRPT. The
            // separators below split it into MATRIX; HISTORY with EMAIL; PRINT; ENABLE with
            // DISABLE; and MOVEMENTRPT.
            Tools.Tools.AddToolRange(new string[] { "MATRIX", "HISTORY", "EMAIL", "PRINT", "ENABLE", "DISABLE", "MOVEMENTRPT" });
            // HISTORY and EMAIL carry only small images and set their own preferred size to
            // Default, unlike the other tools added to this group.
            Tools.PreferredToolSize = RibbonToolSize.Large;
            manager.Ribbon.Tabs["HOME"].Groups["VIEW"].Tools["ENABLE"].InstanceProps.IsFirstInGroup = true;
            manager.Ribbon.Tabs["HOME"].Groups["VIEW"].Tools["PRINT"].InstanceProps.IsFirstInGroup = true;
            manager.Ribbon.Tabs["HOME"].Groups["VIEW"].Tools["HISTORY"].InstanceProps.IsFirstInGroup = true;
            manager.Ribbon.Tabs["HOME"].Groups["VIEW"].Tools["MATRIX"].InstanceProps.IsFirstInGroup = true;
            manager.Ribbon.Tabs["HOME"].Groups["VIEW"].Tools["MOVEMENTRPT"].InstanceProps.IsFirstInGroup = true;
        }

        public static void CreateDataOperationsMenus(UltraToolbarsManager manager)
        {
          
        }
    }
}
