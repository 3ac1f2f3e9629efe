/*
 * A column header cell with a check box drawn in it: a click toggles the box and raises
 * OnCheckBoxClicked with the new state.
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

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            isChecked = !isChecked;
            if (OnCheckBoxClicked != null)
            {
                OnCheckBoxClicked(this, new datagridviewCheckboxHeaderEventArgs { CheckedState = isChecked });
            }
            if (DataGridView != null) DataGridView.InvalidateCell(this);
            base.OnMouseClick(e);
        }
    }
}
