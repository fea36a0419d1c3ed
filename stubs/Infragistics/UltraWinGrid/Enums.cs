// Stand-in for the grid/control suite, written for this program: the grid's enumerations.
// Only the values the program names are declared.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What a cell lets the user do.</summary>
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

    /// <summary>Whether and how rows can be added.</summary>
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, FixedAddRowOnTop }

    /// <summary>Whether columns can be moved.</summary>
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }

    /// <summary>Whether columns can be sized.</summary>
    public enum AllowColSizing { Default, None, Free, Synchronized }

    /// <summary>Whether columns can be swapped.</summary>
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }

    /// <summary>Clipboard operations on cells.</summary>
    [Flags]
    public enum AllowMultiCellOperation { Default = 0, None = 1, Copy = 2, CopyWithHeaders = 4, Cut = 8, Paste = 16, CopyToClipboard = 32 }

    /// <summary>Whether summaries can be added by the user.</summary>
    public enum AllowRowSummaries { Default, False, True, SingleSummaryBasedOnDataType, BasedOnDataType }

    /// <summary>How columns fit the grid's width.</summary>
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }

    /// <summary>What a click on a cell does.</summary>
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }

    /// <summary>Which rows a column's auto size measures.</summary>
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }

    /// <summary>The editor of a column's cells.</summary>
    public enum ColumnStyle
    {
        Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button,
        Date, DateTime, Time, Double, DoubleNonNegative, Integer, IntegerNonNegative, Currency
    }

    /// <summary>Whether a column is offered in the column chooser.</summary>
    public enum ExcludeFromColumnChooser { Default, False, True, No, Yes }

    /// <summary>Where the filter row's clear button shows.</summary>
    public enum FilterClearButtonLocation { Default, Hidden, Row, Cell, RowAndCell, WithOperator }

    /// <summary>The filter row's operand editor.</summary>
    public enum FilterOperandStyle { Default, None, Edit, Combo, Combobox, DropDownList, FilterUIProvider, Sets, TextualOperatorsOnly, UseColumnEditor }

    /// <summary>The default operator of a filter cell.</summary>
    public enum FilterOperatorDefaultValue { Default, Equals, StartsWith, Contains, Like }

    /// <summary>Operators offered in a filter cell.</summary>
    [Flags]
    public enum FilterOperatorDropDownItems { Default = 0, Equals = 1, StartsWith = 2, Contains = 4, Like = 8 }

    /// <summary>How the user filters rows.</summary>
    public enum FilterUIType { Default, HeaderIcons, FilterRow }

    /// <summary>How group-by summaries show.</summary>
    public enum GroupBySummaryDisplayStyle { Default, Text, SummaryCells, SummaryCellsAlwaysBelowDescription }

    /// <summary>How header check boxes follow the cells.</summary>
    public enum HeaderCheckBoxSynchronization { Default, None, Band, RowsCollection }

    /// <summary>When header check boxes show.</summary>
    public enum HeaderCheckBoxVisibility { Default, Never, Always, WhenUsingCheckEditor }

    /// <summary>What a click on a header does.</summary>
    public enum HeaderClickAction
    {
        Default, Select, SortSingle, SortMulti, SortSingleAllowRemoveSort, SortMultiForce, ExternalSortSingle, ExternalSortMulti
    }

    /// <summary>When equal cells are merged.</summary>
    public enum MergedCellStyle { Default, Never, Always, OnlyWhenSorted }

    /// <summary>What an empty cell stores.</summary>
    public enum Nullable { Automatic, Null, EmptyString, Nothing, Disallow }

    /// <summary>What refreshing a row does.</summary>
    public enum RefreshRow { None, RefreshDisplay, FireInitializeRow, ReloadData }

    /// <summary>Lines between parent and child rows.</summary>
    public enum RowConnectorStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised }

    /// <summary>Where a row is scrolled to.</summary>
    public enum RowScrollAction { Top, Bottom }

    /// <summary>Look of the row selector header.</summary>
    public enum RowSelectorHeaderStyle { Default, None, SeparateElement, ExtendFirstColumn, ColumnChooserButton }

    /// <summary>How rows are sized.</summary>
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }

    /// <summary>Which scroll bars show.</summary>
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }

    /// <summary>How far the grid scrolls.</summary>
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

    /// <summary>When scrolling updates the display.</summary>
    public enum ScrollStyle { Deferred, Immediate }

    /// <summary>How many items can be selected.</summary>
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }

    /// <summary>Which sibling row to get.</summary>
    public enum SiblingRow { First, Last, Next, Previous }

    /// <summary>Where summaries show.</summary>
    [Flags]
    public enum SummaryDisplayAreas { Default = 0, None = 1, Top = 2, TopFixed = 4, Bottom = 8, BottomFixed = 16, GroupByRowsFooter = 32, InGroupByRows = 64, HideDataRowFooters = 128 }

    /// <summary>Kinds of summaries.</summary>
    public enum SummaryType { Sum, Average, Minimum, Maximum, Count, Formula, Custom }

    /// <summary>Whether the data's error info shows.</summary>
    public enum SupportDataErrorInfo { Default, None, RowsOnly, CellsOnly, RowsAndCells }

    /// <summary>Where Tab moves.</summary>
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell, Group }

    /// <summary>Whether cell tips show.</summary>
    public enum TipStyle { Default, Show, Hide }

    /// <summary>Actions the grid performs on request.</summary>
    public enum UltraGridAction
    {
        AboveCell, BelowCell, NextCell, PrevCell, FirstCellInRow, LastCellInRow, NextRow, PrevRow, FirstRowInBand, LastRowInBand,
        EnterEditMode, EnterEditModeAndDropdown, ExitEditMode, CommitRow, DeactivateCell, ActivateCell, UndoCell, UndoRow,
        ToggleCheckbox, ToggleDropdown, DeleteRows
    }

    /// <summary>When edits are written to the data source.</summary>
    public enum UpdateMode { OnRowChangeOrLostFocus, OnCellChangeOrLostFocus, OnUpdate, OnRowChange, OnCellChange }

    /// <summary>One band or several.</summary>
    public enum ViewStyle { SingleBand, MultiBand }

    /// <summary>Band view styles.</summary>
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
}
