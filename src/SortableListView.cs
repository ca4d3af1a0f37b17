/*
 * A Details-view ListView that sorts its rows when a column header is clicked, switching between
 * ascending and descending when the same column is clicked again. The click handler can also be
 * reached by setting SortColumn. It records the column and the order, then installs a new
 * ListViewItemComparer. That comparer reads the clicked column's sub-item text as plain text, or
 * as a parsed value when the column's Tag holds typeof(DateTime), typeof(int) or typeof(double).
 * The property, the handler and the comparer it builds share the sortColumn field.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using VV;

class SortableListView : ListView
{
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Index of the column currently sorted on. -1 means no column has been sorted yet, so the
    /// first header click always counts as a new column and sorts ascending.
    /// </summary>
    private int sortColumn = -1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    public int SortColumn
    {
        set
        {
            sortColumn = value;
            // Ascending is set before the handler runs. Because sortColumn already equals the
            // column, the handler takes its toggle branch: SortColumn = 2 stores 2, sets
            // Ascending, then the handler sees column 2 == sortColumn and sorts column 2
            // descending.
            Sorting = SortOrder.Ascending;
            
            // A negative value only records the column and the order; no new comparer is built.
            if(sortColumn >= 0)
            {
                list_ColumnClick(this, new ColumnClickEventArgs(sortColumn));            
            }
        }
        get
        {
            return sortColumn;
        }
    }        

    /// <summary>
    /// Orders two ListViewItems by the text of sub-item col, read according to columnType, and
    /// negates the result for descending order.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int col;
        private SortOrder order;
        private Type columnType;
        public ListViewItemComparer()
        {
            col = 0;
            order = SortOrder.Ascending;
            columnType = null;
        }
        public ListViewItemComparer(int column, SortOrder order, Type type)
        {
            col = column;
            this.order = order;
            this.columnType = type;
        }
        public int Compare(object x, object y)
        {
            int returnVal = -1;
            try
            {
                // String.Compare(string, string) uses the current culture's rules, so text columns
                // follow culture order rather than raw character codes.
                if (columnType == null || columnType == typeof(string))
                {
                    returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text,
                                           ((ListViewItem)y).SubItems[col].Text);
                }
                else if (columnType == typeof(DateTime))
                {
                    DateTime dateX = DateTime.Now;
                    DateTime dateY = DateTime.Now;
                    // Both cell texts go through the same conversion, and DateTime.Compare runs
                    // only when both report success.
                    bool successX = EnvironmentManager.ConvertSDKDateTimeStringToDateTime(((ListViewItem)x).SubItems[col].Text, out dateX);
                    bool successY = EnvironmentManager.ConvertSDKDateTimeStringToDateTime(((ListViewItem)y).SubItems[col].Text, out dateY);
                    if (successX == true)
                    {
                        if (successY == true)
                        {
                            returnVal = DateTime.Compare(dateX, dateY);
                        }
                    }
                }
                else if (columnType == typeof(int))
                {
                    int x1 = int.Parse(((ListViewItem)x).SubItems[col].Text);
                    int y1 = int.Parse(((ListViewItem)y).SubItems[col].Text);
                    // The sign of the difference gives the order: for texts "7" and "12", 7 - 12 =
                    // -5, so x sorts first.
                    returnVal = x1 - y1;
                }
                else if (columnType == typeof(double))
                {
                    double x1 = double.Parse(((ListViewItem)x).SubItems[col].Text);
                    double y1 = double.Parse(((ListViewItem)y).SubItems[col].Text);
                    
                    // The three comparisons map the doubles onto -1, 0 or 1, so a small gap such
                    // as 2.5 against 2.25 still yields 1 rather than a truncated difference.
                    if (x1 == y1)
                    {
                        returnVal = 0;
                    }
                    else if (x1 > y1)
                    {
                        returnVal = 1;
                    }
                    else
                    {
                        returnVal = -1;
                    }
                }
                // Descending order negates the ascending result, so one set of branches serves
                // both directions.
                if (order == SortOrder.Descending)
                    returnVal *= -1;                    
            }
            catch
            {

            }
            return returnVal;
        }
    }


    public SortableListView()
        : base()
    {
        InitializeComponent();
        // Header clicks drive sorting through list_ColumnClick. Column headers show only in
        // Details view, which is set next.
        this.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(list_ColumnClick);
        this.View = System.Windows.Forms.View.Details;
        this.AllowColumnReorder = true;
        this.FullRowSelect = true;
        this.ShowItemToolTips = true;
    }

    private void list_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
        // Comparing against the stored sortColumn decides between starting a new column ascending
        // and toggling the current one. Clicking column 1 twice sorts it ascending, then
        // descending.
        if (e.Column != sortColumn)
        {
            // Set the sort column to the new column.
            sortColumn = e.Column;
            // Set the sort order to ascending by default.
            this.Sorting = SortOrder.Ascending;
        }
        else
        {
            // Determine what the last sort order was and change it.
            if (this.Sorting == SortOrder.Ascending)
                this.Sorting = SortOrder.Descending;
            else
                this.Sorting = SortOrder.Ascending;
        }

        //Number sort or date sort
        Type x_type;
        // The column's Tag selects the comparison. "as Type" yields null for a missing or non-Type
        // Tag, and the comparer treats null as text.
        x_type = this.Columns[e.Column].Tag as Type;

        // Assigning ListViewItemSorter makes the ListView re-sort at once. The new comparer
        // captures the column, order and type as they are at this moment.
        this.ListViewItemSorter = new ListViewItemComparer(e.Column,
                                                           this.Sorting, x_type);
        
    }   
}
