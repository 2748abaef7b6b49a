// Stand-in for the commercial Janus grid (Janus.Windows.GridEX), written from the program's calls:
// the enums with the values the program uses.
namespace Janus.Windows.GridEX
{
    public enum BoundMode { Bound, Unbound }

    public enum ColumnBoundMode { Bound, Unbound }

    public enum ConditionOperator { Equal, NotEqual, GreaterThan, BeginsWith, Contains }

    public enum LogicalOperator { And, Or }

    public enum RowType { Record, TotalRow }

    /// <summary>What lies under a point of the grid: a cell, the empty part of the data area below
    /// the rows, a column header, or nothing of these.</summary>
    public enum GridArea { Nowhere, Cell, Data, ColumnHeader }

    public enum HideSelection { Highlight, HighlightInactive }

    public enum GridLines { None, Both }

    public enum ButtonAppearance { Regular, Flat }

    public enum InheritableBoolean { Default, True, False }

    public enum SortOrder { Ascending, Descending }

    public enum NumericEditMode { Value, DecimalAllowed }

    /// <summary>Border of a NumericEditBox; the zero value (default) keeps the normal sunken border.</summary>
    public enum BorderStyle { None = 1 }
}
