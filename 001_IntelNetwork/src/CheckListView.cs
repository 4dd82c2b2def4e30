using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Common
{
    /// <summary>
    /// A details ListView that draws a check box in its first column's header, which checks or
    /// unchecks every item. A click on another column's header sorts by that column, and with
    /// UseRemoveColumn a column of its own follows the designer's columns, where a click on an
    /// item's remove mark removes that item.
    /// </summary>
    public class CheckListView : ListView
    {
        public bool AllowManualSorting { get; set; }

        /// <summary>
        /// CheckedPressed while the header check box is checking every item.
        /// </summary>
        public CheckBoxState HeaderCheckbox { get; set; } = CheckBoxState.UncheckedNormal;

        public string RemoveCaption { get; set; } = "";

        public string RemoveMessage { get; set; } = "";

        private int sortColumn;

        /// <summary>
        /// The column that Sorting sorts by.
        /// </summary>
        public int SortColumn
        {
            get
            {
                return sortColumn;
            }
            set
            {
                sortColumn = value;
                if (Sorting != SortOrder.None)
                {
                    ListViewItemSorter = new ItemComparer(value, Sorting);
                }
            }
        }

        /// <summary>
        /// The sort order, by SortColumn whether that was set before or after it.
        /// </summary>
        public new SortOrder Sorting
        {
            get
            {
                return base.Sorting;
            }
            set
            {
                base.Sorting = value;
                SortColumn = sortColumn;
            }
        }

        public bool UseRemoveColumn { get; set; }

        private ColumnHeader removeColumn;

        private bool IsRemoveColumn(int column)
        {
            return removeColumn != null && column == removeColumn.Index;
        }

        /// <summary>
        /// Checks or unchecks every item, as the header check box does.
        /// </summary>
        private void CheckAll(bool check)
        {
            HeaderCheckbox = check ? CheckBoxState.CheckedPressed : CheckBoxState.UncheckedPressed;
            foreach (ListViewItem item in Items)
            {
                item.Checked = check;
            }
            HeaderCheckbox = check ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
            Invalidate();
        }

        private void SortBy(int column)
        {
            Sorting = SortColumn == column && Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            SortColumn = column;
        }

        /// <summary>
        /// Mono checks the item whatever a handler sets as its new value; a check refused that way
        /// is undone once it is made.
        /// </summary>
        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            CheckState asked = e.NewValue;
            base.OnItemCheck(e);
            if (e.NewValue != asked && IsHandleCreated)
            {
                BeginInvoke((Action)(() => Items[e.Index].Checked = e.NewValue == CheckState.Checked));
            }
        }

        /// <summary>
        /// The remove column is added once the designer's columns are all there.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            if (UseRemoveColumn && removeColumn == null)
            {
                removeColumn = Columns.Add("", 22);
            }
            base.OnHandleCreated(e);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (e.Column == 0 && CheckBoxes)
            {
                CheckAll(HeaderCheckbox == CheckBoxState.UncheckedNormal);
            }
            else if (AllowManualSorting)
            {
                SortBy(e.Column);
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawBackground();
            if (e.ColumnIndex == 0 && CheckBoxes)
            {
                var size = CheckBoxRenderer.GetGlyphSize(e.Graphics, HeaderCheckbox);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top + (e.Bounds.Height - size.Height) / 2), HeaderCheckbox);
            }
            else
            {
                e.DrawText(TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// An item with a remove mark is drawn column by column, so that the mark is drawn.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = removeColumn == null;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            if (IsRemoveColumn(e.ColumnIndex))
            {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, "X", Font, e.Bounds, Color.Red, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            e.DrawDefault = true;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var hit = HitTest(e.Location);
            if (hit.Item != null && hit.SubItem != null && IsRemoveColumn(hit.Item.SubItems.IndexOf(hit.SubItem))
                && (RemoveMessage.Length == 0 || MessageBox.Show(this, RemoveMessage, RemoveCaption, MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                Items.Remove(hit.Item);
            }
        }

        private class ItemComparer : IComparer
        {
            private readonly int column;

            private readonly SortOrder order;

            public ItemComparer(int column, SortOrder order)
            {
                this.column = column;
                this.order = order;
            }

            public int Compare(object x, object y)
            {
                int result = string.Compare(Text((ListViewItem)x), Text((ListViewItem)y), true);
                return order == SortOrder.Descending ? -result : result;
            }

            private string Text(ListViewItem item)
            {
                return column < item.SubItems.Count ? item.SubItems[column].Text : "";
            }
        }
    }
}
