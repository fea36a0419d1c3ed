// Stand-in for the grid/control suite, written for this program: the data of the grid's events
// and their handler types.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Data of InitializeLayout: the layout just bound.</summary>
    public class InitializeLayoutEventArgs : EventArgs
    {
        internal InitializeLayoutEventArgs(UltraGridLayout p_Layout) { Layout = p_Layout; }

        /// <summary>The grid's layout.</summary>
        public UltraGridLayout Layout { get; private set; }
    }

    /// <summary>Data of InitializeRow: a row created or changed.</summary>
    public class InitializeRowEventArgs : EventArgs
    {
        internal InitializeRowEventArgs(UltraGridRow p_Row, bool p_ReInitialize) { Row = p_Row; ReInitialize = p_ReInitialize; }

        /// <summary>The row.</summary>
        public UltraGridRow Row { get; private set; }

        /// <summary>True when the row was initialized before.</summary>
        public bool ReInitialize { get; private set; }
    }

    /// <summary>Data of an event about a cell.</summary>
    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(UltraGridCell p_Cell) { Cell = p_Cell; }

        /// <summary>The cell.</summary>
        public UltraGridCell Cell { get; private set; }
    }

    /// <summary>Data of a cancelable event about a cell.</summary>
    public class CancelableCellEventArgs : CancelEventArgs
    {
        internal CancelableCellEventArgs(UltraGridCell p_Cell) { Cell = p_Cell; }

        /// <summary>The cell.</summary>
        public UltraGridCell Cell { get; private set; }
    }

    /// <summary>Data of BeforeCellUpdate: the cell and the value about to be stored.</summary>
    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        internal BeforeCellUpdateEventArgs(UltraGridCell p_Cell, object p_NewValue) { Cell = p_Cell; NewValue = p_NewValue; }

        /// <summary>The cell.</summary>
        public UltraGridCell Cell { get; private set; }

        /// <summary>The value about to be stored.</summary>
        public object NewValue { get; private set; }
    }

    /// <summary>Data of a click on a cell.</summary>
    public class ClickCellEventArgs : EventArgs
    {
        internal ClickCellEventArgs(UltraGridCell p_Cell) { Cell = p_Cell; }

        /// <summary>The cell clicked.</summary>
        public UltraGridCell Cell { get; private set; }
    }

    /// <summary>Data of an event about a row.</summary>
    public class RowEventArgs : EventArgs
    {
        internal RowEventArgs(UltraGridRow p_Row) { Row = p_Row; }

        /// <summary>The row.</summary>
        public UltraGridRow Row { get; private set; }
    }

    /// <summary>Data of a cancelable event about a row.</summary>
    public class CancelableRowEventArgs : CancelEventArgs
    {
        internal CancelableRowEventArgs(UltraGridRow p_Row) { Row = p_Row; }

        /// <summary>The row.</summary>
        public UltraGridRow Row { get; private set; }
    }

    /// <summary>Data of BeforeRowsDeleted: the rows about to be deleted.</summary>
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        internal BeforeRowsDeletedEventArgs(UltraGridRow[] p_Rows, bool p_DisplayPromptMsg) { Rows = p_Rows; DisplayPromptMsg = p_DisplayPromptMsg; }

        /// <summary>The rows about to be deleted.</summary>
        public UltraGridRow[] Rows { get; private set; }

        /// <summary>True asks the user to confirm.</summary>
        public bool DisplayPromptMsg { get; set; }
    }

    /// <summary>Data of an event about a band.</summary>
    public class BandEventArgs : EventArgs
    {
        internal BandEventArgs(UltraGridBand p_Band) { Band = p_Band; }

        /// <summary>The band.</summary>
        public UltraGridBand Band { get; private set; }
    }

    /// <summary>Data of BeforeSortChange: the sort about to be applied.</summary>
    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        internal BeforeSortChangeEventArgs(UltraGridBand p_Band, UltraGridColumn p_Column, SortIndicator p_NewSort)
        {
            Band = p_Band;
            Column = p_Column;
            NewSortIndicator = p_NewSort;
        }

        /// <summary>The band.</summary>
        public UltraGridBand Band { get; private set; }

        /// <summary>The column clicked.</summary>
        public UltraGridColumn Column { get; private set; }

        /// <summary>The column's new sort direction.</summary>
        public SortIndicator NewSortIndicator { get; private set; }
    }

    /// <summary>Data of AfterSelectChange.</summary>
    public class AfterSelectChangeEventArgs : EventArgs
    {
        internal AfterSelectChangeEventArgs(Type p_Type) { Type = p_Type; }

        /// <summary>The kind of item whose selection changed.</summary>
        public Type Type { get; private set; }
    }

    /// <summary>Data of BeforeExitEditMode.</summary>
    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        /// <summary>Creates the data.</summary>
        public BeforeExitEditModeEventArgs(bool p_ForceExit, bool p_CancellingEditOperation)
        {
            ForceExit = p_ForceExit;
            CancellingEditOperation = p_CancellingEditOperation;
        }

        /// <summary>True when the edit mode ends whatever the handler says.</summary>
        public bool ForceExit { get; private set; }

        /// <summary>True when the edit is being undone.</summary>
        public bool CancellingEditOperation { get; private set; }
    }

    /// <summary>Data of CellDataError: a typed value that could not be stored.</summary>
    public class CellDataErrorEventArgs : EventArgs
    {
        internal CellDataErrorEventArgs(bool p_ForceExit)
        {
            ForceExit = p_ForceExit;
            RaiseErrorEvent = true;
            RestoreOriginalValue = true;
            StayInEditMode = !p_ForceExit;
        }

        /// <summary>True when the edit mode ends whatever the handler says.</summary>
        public bool ForceExit { get; private set; }

        /// <summary>True shows the error to the user.</summary>
        public bool RaiseErrorEvent { get; set; }

        /// <summary>True puts the old value back.</summary>
        public bool RestoreOriginalValue { get; set; }

        /// <summary>True keeps the cell in edit mode.</summary>
        public bool StayInEditMode { get; set; }
    }

    /// <summary>Data of AfterHeaderCheckStateChanged.</summary>
    public class AfterHeaderCheckStateChangedEventArgs : EventArgs
    {
        internal AfterHeaderCheckStateChangedEventArgs(UltraGridColumn p_Column) { Column = p_Column; }

        /// <summary>The column whose header check box changed.</summary>
        public UltraGridColumn Column { get; private set; }
    }

    /// <summary>Data of AfterRowFilterChanged.</summary>
    public class AfterRowFilterChangedEventArgs : EventArgs
    {
        internal AfterRowFilterChangedEventArgs(UltraGridColumn p_Column) { Column = p_Column; }

        /// <summary>The column whose filter changed.</summary>
        public UltraGridColumn Column { get; private set; }
    }

    /// <summary>Data of BeforeRowFilterDropDownPopulate: the list about to be shown.</summary>
    public class BeforeRowFilterDropDownPopulateEventArgs : EventArgs
    {
        internal BeforeRowFilterDropDownPopulateEventArgs(UltraGridColumn p_Column, ValueList p_ValueList) { Column = p_Column; ValueList = p_ValueList; }

        /// <summary>The column.</summary>
        public UltraGridColumn Column { get; private set; }

        /// <summary>The values offered.</summary>
        public ValueList ValueList { get; private set; }

        /// <summary>True means the handler filled the list.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>Page layout of a printed grid.</summary>
    public class LogicalPageLayoutInfo
    {
        private readonly Appearance _pageHeaderAppearance = new Appearance();
        private readonly Appearance _pageFooterAppearance = new Appearance();

        /// <summary>Text printed at the top of each page.</summary>
        public string PageHeader { get; set; }

        /// <summary>Height of the page header.</summary>
        public int PageHeaderHeight { get; set; }

        /// <summary>Look of the page header.</summary>
        public Appearance PageHeaderAppearance { get { return _pageHeaderAppearance; } }

        /// <summary>Border of the page header.</summary>
        public UIElementBorderStyle PageHeaderBorderStyle { get; set; }

        /// <summary>Text printed at the bottom of each page ("&lt;#&gt;" is the page number).</summary>
        public string PageFooter { get; set; }

        /// <summary>Height of the page footer.</summary>
        public int PageFooterHeight { get; set; }

        /// <summary>Look of the page footer.</summary>
        public Appearance PageFooterAppearance { get { return _pageFooterAppearance; } }

        /// <summary>Border of the page footer.</summary>
        public UIElementBorderStyle PageFooterBorderStyle { get; set; }
    }

    /// <summary>Data of InitializePrint: the page layout to fill.</summary>
    public class CancelablePrintEventArgs : CancelEventArgs
    {
        private readonly LogicalPageLayoutInfo _defaultLogicalPageLayoutInfo = new LogicalPageLayoutInfo();

        /// <summary>Creates the data.</summary>
        public CancelablePrintEventArgs()
        {
        }

        /// <summary>The page layout of the print.</summary>
        public LogicalPageLayoutInfo DefaultLogicalPageLayoutInfo { get { return _defaultLogicalPageLayoutInfo; } }
    }

    /// <summary>Handles InitializeLayout.</summary>
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    /// <summary>Handles InitializeRow.</summary>
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    /// <summary>Handles events about a cell.</summary>
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    /// <summary>Handles cancelable events about a cell.</summary>
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    /// <summary>Handles BeforeCellUpdate.</summary>
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

    /// <summary>Handles ClickCell.</summary>
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    /// <summary>Handles events about a row.</summary>
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    /// <summary>Handles cancelable events about a row.</summary>
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);

    /// <summary>Handles BeforeRowsDeleted.</summary>
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    /// <summary>Handles events about a band.</summary>
    public delegate void BandEventHandler(object sender, BandEventArgs e);

    /// <summary>Handles BeforeSortChange.</summary>
    public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);

    /// <summary>Handles AfterSelectChange.</summary>
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    /// <summary>Handles CellDataError.</summary>
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);

    /// <summary>Handles AfterHeaderCheckStateChanged.</summary>
    public delegate void AfterHeaderCheckStateChangedEventHandler(object sender, AfterHeaderCheckStateChangedEventArgs e);

    /// <summary>Handles AfterRowFilterChanged.</summary>
    public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);

    /// <summary>Handles BeforeRowFilterDropDownPopulate.</summary>
    public delegate void BeforeRowFilterDropDownPopulateEventHandler(object sender, BeforeRowFilterDropDownPopulateEventArgs e);

    /// <summary>Handles InitializePrint.</summary>
    public delegate void InitializePrintEventHandler(object sender, CancelablePrintEventArgs e);
}
