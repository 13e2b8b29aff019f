// Stand-in for DevExpress (not available here): in-place cell editors of grids and tree lists. A cell whose
// column has a repository item is edited by the editor that item creates, laid over the cell; check items
// flip the cell's value directly; radio group cells are drawn with their items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    internal class CellEditorHost
    {
        readonly DataGridView owner;
        BaseEdit editor;
        Action<object> commit;

        internal CellEditorHost(DataGridView owner)
        {
            this.owner = owner;
            owner.Scroll += (s, e) => Close(true);
            owner.ColumnWidthChanged += (s, e) => Close(true);
        }

        internal BaseEdit Editor => editor;
        internal static bool IsCheck(RepositoryItem item) => item is RepositoryItemCheckEdit;

        internal static bool IsChecked(RepositoryItem item, object value)
        {
            if (item is RepositoryItemCheckEdit c && value != null && !(value is DBNull) && Equals(value, c.ValueChecked)) return true;
            try { return value != null && !(value is DBNull) && Convert.ToBoolean(value); } catch (Exception) { return false; }
        }

        /// <summary>An editor made by the item, holding the value without raising the item's change events.</summary>
        static BaseEdit Create(RepositoryItem item, object value)
        {
            var ed = item.CreateEditor();
            ed.InplaceType = true;
            ed.LoadEditValue(value is DBNull ? null : value);
            return ed;
        }

        /// <summary>Flips a check cell as its editor would (EditValueChanging may refuse); returns the new value or null.</summary>
        internal static bool TryToggle(RepositoryItem item, object value, out object newValue)
        {
            var c = item as RepositoryItemCheckEdit;
            bool on = IsChecked(item, value);
            newValue = c == null ? (object)!on : (on ? c.ValueUnchecked : c.ValueChecked);
            if (item == null) return true;
            using (var ed = Create(item, value))
            {
                ed.EditValue = newValue;
                if (!Equals(ed.EditValue, newValue)) return false;
                newValue = ed.EditValue;
                return true;
            }
        }

        /// <summary>Draws a cell as its in-place editor shows it where the cell's text alone would not: a radio group shows all its items, the one of the value checked.</summary>
        internal static bool PaintInPlace(DataGridViewCellPaintingEventArgs e, RepositoryItem item, object value)
        {
            var radio = item as RepositoryItemRadioGroup;
            if (radio == null || radio.Items.Count == 0) return false;
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var b = new SolidBrush(sel ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(b, e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
            int n = radio.Items.Count, cols = radio.Columns > 0 ? radio.Columns : n, rows = (n + cols - 1) / cols;
            int w = e.CellBounds.Width / cols, h = e.CellBounds.Height / rows, at = radio.Items.GetItemIndexByValue(value);
            for (int i = 0; i < n; i++)
            {
                var r = new Rectangle(e.CellBounds.X + i % cols * w, e.CellBounds.Y + i / cols * h, w, h);
                int g = Math.Min(13, r.Height - 2);
                ControlPaint.DrawRadioButton(e.Graphics, r.X + 4, r.Y + (r.Height - g) / 2, g, g, i == at ? ButtonState.Checked : ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, radio.Items[i].Description, e.CellStyle.Font, new Rectangle(r.X + g + 8, r.Y, Math.Max(0, r.Width - g - 8), r.Height),
                    sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            return true;
        }

        internal void Show(RepositoryItem item, int row, int col, object value, Action<object> commit, int indent = 0)
        {
            Close(true);
            var ed = Create(item, value);
            this.commit = commit;
            editor = ed;
            var r = owner.GetCellDisplayRectangle(col, row, false);
            ed.Bounds = new System.Drawing.Rectangle(r.X + indent, r.Y, Math.Max(20, r.Width - indent), r.Height);
            ed.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.Handled = true; Close(true); }
                else if (e.KeyCode == Keys.Escape) { e.Handled = true; Close(false); }
            };
            // focus leaving the editor posts its value at once (a click on a button reads the cell before the editor closes);
            // Mono still counts the editor as holding the focus while it raises Leave, so the editor closes once the focus has moved
            ed.Leave += (s, e) => { if (editor != ed) return; if (ed.IsModified) { ed.IsModified = false; commit?.Invoke(ed.EditValue); } if (owner.IsHandleCreated) owner.BeginInvoke((Action)(() => { if (editor == ed && !ed.ContainsFocus) Close(true); })); };
            owner.Controls.Add(ed);
            ed.Focus();
        }

        internal void ClickAt(Point screen) { if (editor is RadioGroup rg) rg.ClickAt(rg.PointToClient(screen)); }

        internal void Close(bool save)
        {
            var ed = editor;
            if (ed == null) return;
            editor = null;
            var c = commit;
            commit = null;
            if (save && ed.IsModified) c?.Invoke(ed.EditValue);
            // the grid takes the focus back only from its editor: one closed because the user went on to another control leaves it there
            bool focused = ed.ContainsFocus;
            owner.Controls.Remove(ed);
            ed.Dispose();
            if (focused && owner.CanFocus) owner.Focus();
        }
    }

    /// <summary>Puts an appearance (colours, font, font style, alignment) on a DataGridView cell style.</summary>
    internal static class CellStyles
    {
        static readonly Dictionary<Tuple<Font, FontStyle>, Font> styled = new Dictionary<Tuple<Font, FontStyle>, Font>();

        internal static void Apply(AppearanceObject a, DataGridViewCellStyle style, Font fallback)
        {
            if (a == null) return;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (a.Options.UseFont) style.Font = a.Font;
            if (a.FontStyleDelta != FontStyle.Regular)
            {
                var f = style.Font ?? fallback;
                var key = Tuple.Create(f, f.Style | a.FontStyleDelta);
                if (!styled.TryGetValue(key, out var sf)) styled[key] = sf = new Font(f, key.Item2);
                style.Font = sf;
            }
            var al = Alignment(a.TextOptions.HAlignment);
            if (al != DataGridViewContentAlignment.NotSet) style.Alignment = al;
        }

        internal static DataGridViewContentAlignment Alignment(HorzAlignment h) =>
            h == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.NotSet;
    }
}
