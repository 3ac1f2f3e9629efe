/*
 * A column header cell with a check box drawn in it: a left click on it toggles the box and
 * raises OnCheckBoxClicked with the new state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CarParking
{
    public class datagridviewCheckboxHeaderEventArgs : EventArgs
    {
        public bool CheckedState { get; set; }
    }

    public delegate void DataGridViewCheckBoxHeaderEventHander(object sender, datagridviewCheckboxHeaderEventArgs e);

    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool isChecked;
        private DataGridView grid;

        public event DataGridViewCheckBoxHeaderEventHander OnCheckBoxClicked;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            Point p = new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2);
            CheckBoxRenderer.DrawCheckBox(graphics, p, isChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        /// <summary>
        /// Takes the presses of its grid, since Mono's grid hands header clicks to no header cell.
        /// The grid raises MouseDown before ColumnHeaderMouseClick, so the rows are set before the
        /// form counts them; the second press of a double click does not toggle again.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (grid != null) grid.MouseDown -= GridMouseDown;
            grid = DataGridView;
            if (grid != null) grid.MouseDown += GridMouseDown;
        }

        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Left || e.Clicks != 1 || hit.Type != DataGridViewHitTestType.ColumnHeader || hit.ColumnIndex != ColumnIndex) return;
            isChecked = !isChecked;
            if (OnCheckBoxClicked != null)
            {
                OnCheckBoxClicked(this, new datagridviewCheckboxHeaderEventArgs { CheckedState = isChecked });
            }
            grid.InvalidateCell(this);
        }
    }
}
