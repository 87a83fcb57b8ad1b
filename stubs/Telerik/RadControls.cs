// Stand-in for the Telerik WinForms controls that the form uses, built on WinForms' own
// controls: only the members that the program calls.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageView : TabControl
    {
    }

    public class RadPageViewPage : TabPage
    {
    }

    public class RadButton : Button
    {
    }

    public class RadGroupBox : GroupBox
    {
    }

    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            Rows = new GridViewRowCollection(this);
        }

        /// <summary>
        /// The entered rows, without the empty new row that the user types into.
        /// </summary>
        public new GridViewRowCollection Rows { get; }
    }

    public class GridViewRowCollection
    {
        readonly DataGridView grid;

        public GridViewRowCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0); }
        }

        public GridViewRowInfo this[int index]
        {
            get { return new GridViewRowInfo(grid.Rows[index]); }
        }

        public void Add(params object[] values)
        {
            grid.Rows.Add(values);
        }
    }

    public class GridViewRowInfo
    {
        readonly DataGridViewRow row;

        public GridViewRowInfo(DataGridViewRow row)
        {
            this.row = row;
        }

        public GridViewCellInfo[] Cells
        {
            get
            {
                var cells = new GridViewCellInfo[row.Cells.Count];
                for (int i = 0; i < cells.Length; i++)
                {
                    cells[i] = new GridViewCellInfo(row.Cells[i]);
                }
                return cells;
            }
        }
    }

    public class GridViewCellInfo
    {
        readonly DataGridViewCell cell;

        public GridViewCellInfo(DataGridViewCell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// An empty cell reads as null.
        /// </summary>
        public object Value
        {
            get { return cell.Value; }
        }
    }
}
