// Stand-in for the control suite's table view (DevExpress.XtraGrid.Views.Grid): a column view with
// grouping, master rows that can be expanded, and cell drawing hooks.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Customization options of a grid view.</summary>
    public class GridOptionsCustomization
    {
        public GridOptionsCustomization()
        {
            AllowGroup = true;
        }

        public bool AllowGroup { get; set; }
    }

    /// <summary>A table of rows and columns.</summary>
    public class GridView : ColumnView
    {
        private readonly GridOptionsCustomization _optionsCustomization = new GridOptionsCustomization();
        private readonly HashSet<int> _expandedMasterRows = new HashSet<int>();

        public GridView()
        {
        }

        /// <summary>Raised after the grouping columns changed.</summary>
        public event EventHandler EndGrouping;

        /// <summary>Raised for each cell that is drawn; handlers may change its appearance.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public GridOptionsCustomization OptionsCustomization
        {
            get { return _optionsCustomization; }
        }

        /// <summary>The grouping columns, by GroupIndex.</summary>
        public IList<GridColumn> GroupedColumns
        {
            get { return Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList(); }
        }

        public bool GetMasterRowExpanded(int rowHandle)
        {
            return _expandedMasterRows.Contains(rowHandle);
        }

        public void ExpandMasterRow(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle))
            {
                _expandedMasterRows.Add(rowHandle);
            }
        }

        /// <summary>Asks the CustomDrawCell handlers for a cell's appearance.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, string displayText)
        {
            AppearanceObject appearance = new AppearanceObject();
            RowCellCustomDrawEventHandler handler = CustomDrawCell;
            if (handler != null)
            {
                handler(this, new RowCellCustomDrawEventArgs(column, rowHandle, GetRowCellValue(rowHandle, column), displayText, appearance));
            }
            return appearance;
        }

        internal override void OnGroupingChanged()
        {
            base.OnGroupingChanged();
            EventHandler handler = EndGrouping;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal override void OnDataSourceChanged()
        {
            _expandedMasterRows.Clear();
            base.OnDataSourceChanged();
        }
    }
}
