// Stand-in for the control suite's data layer types (DevExpress.Data): sort orders, unbound
// column kinds and the selection-changed event of its views.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    /// <summary>Sort direction of a column.</summary>
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>Value type of a column that is not bound to a data field.</summary>
    public enum UnboundColumnType
    {
        Bound,
        String
    }

    /// <summary>Data of a view's SelectionChanged event: what happened to which row.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        /// <summary>Add, Remove or Refresh (several rows at once).</summary>
        public CollectionChangeAction Action { get; private set; }

        /// <summary>The row handle that was selected or unselected, or an invalid handle for Refresh.</summary>
        public int ControllerRow { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
