/*
 * Lists the palettes of an assigned chart in an owner-drawn list and applies the one the user
 * clicks. Assigning Chart rebuilds the list and preselects the chart's current palette. DrawItem
 * paints each entry as six colour swatches plus its name. A click sets the chart's palette,
 * redraws the chart, then raises OnPaletteChanged followed by OnNeedClose so a hosting popup can
 * close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;

namespace EdgeApp
{
    /// <summary>
    /// グラフの配色（パレット）選択：対象チャートのパレット一覧から選ぶ
    /// </summary>
    public class PaletteEditControl : XtraUserControl
    {
        /// <summary>
        /// IntegralHeight false lets the docked list fill its area exactly instead of shrinking to
        /// whole 22-pixel rows.
        /// </summary>
        private ListBox paletteListBox = new ListBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed, ItemHeight = 22, IntegralHeight = false };
        private ChartControl _chart;

        /// <summary>
        /// パレットが選ばれた
        /// </summary>
        public event EventHandler OnPaletteChanged;

        /// <summary>
        /// ポップアップを閉じてよい
        /// </summary>
        public event EventHandler OnNeedClose;

        /// <summary>
        /// 選択中のパレット
        /// </summary>
        public Palette SelectedPalette { get; private set; }

        /// <summary>
        /// 対象のチャート（設定するとパレット一覧を作り直す）
        /// </summary>
        public ChartControl Chart
        {
            get { return _chart; }
            set
            {
                _chart = value;
                // Clearing first means that assigning null leaves an empty list.
                paletteListBox.Items.Clear();
                if (_chart == null) return;
                // This is a new list copied from the repository values, so inserting Office below
                // does not alter the chart's repository.
                var palettes = new List<Palette>(_chart.PaletteRepository.Values);
                if (!palettes.Any(p => p.Name == "Office"))
                {
                    // 既定の配色
                    palettes.Insert(0, new Palette("Office"));
                }
                foreach (var palette in palettes) paletteListBox.Items.Add(palette);
                // If the chart's PaletteName matches no listed palette, SelectedPalette becomes
                // null and nothing is selected.
                SelectedPalette = palettes.FirstOrDefault(p => p.Name == _chart.PaletteName);
                paletteListBox.SelectedItem = SelectedPalette;
            }
        }

        public PaletteEditControl()
        {
            Controls.Add(paletteListBox);
            paletteListBox.DrawItem += paletteListBox_DrawItem;
            paletteListBox.MouseClick += paletteListBox_MouseClick;
        }

        private void paletteListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || _chart == null) return;
            e.DrawBackground();
            var palette = (Palette)paletteListBox.Items[e.Index];
            string name = _chart.PaletteName;
            // GetPaletteEntries reads the chart's current palette, so the item's palette is set
            // briefly and the original name restored right after. Without the restore, the chart
            // would stay on the palette of the last item drawn.
            _chart.PaletteName = palette.Name;
            PaletteEntry[] entries = _chart.GetPaletteEntries(6);
            _chart.PaletteName = name;
            for (int i = 0; i < entries.Length; i++)
            {
                // Swatches are 12 px wide on a 14 px pitch starting 4 px in, so six end at 86 px,
                // before the name at 96 px. Each is inset 5 px at top and bottom.
                using (var brush = new SolidBrush(entries[i].Color)) e.Graphics.FillRectangle(brush, e.Bounds.X + 4 + i * 14, e.Bounds.Y + 5, 12, e.Bounds.Height - 10);
            }
            TextRenderer.DrawText(e.Graphics, palette.Name, e.Font, new Point(e.Bounds.X + 96, e.Bounds.Y + 4), e.ForeColor);
        }

        /// <summary>
        /// パレットを選んでチャートに反映する
        /// </summary>
        private void paletteListBox_MouseClick(object sender, MouseEventArgs e)
        {
            // With nothing selected, or with no chart assigned, the click does nothing.
            var palette = paletteListBox.SelectedItem as Palette;
            if (palette == null || _chart == null) return;
            SelectedPalette = palette;
            _chart.PaletteName = palette.Name;
            _chart.Invalidate();
            OnPaletteChanged?.Invoke(this, EventArgs.Empty);
            // OnPaletteChanged fires before OnNeedClose, so handlers can read SelectedPalette
            // before the popup closes.
            OnNeedClose?.Invoke(this, EventArgs.Empty);
        }
    }
}
