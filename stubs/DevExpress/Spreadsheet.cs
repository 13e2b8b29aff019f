// Stand-in for DevExpress (not available here): spreadsheet workbooks, sheets, cells and ranges, kept in
// and saved as real .xlsx files through ClosedXML; SpreadsheetControl is a plain control holding one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public enum BorderLineStyle { None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair }
    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right, Fill, Justify, CenterContinuous, Distributed }

    [Flags]
    public enum WorksheetProtectionPermissions { Default = 0, SelectLockedCells = 1, SelectUnlockedCells = 2 }

    public interface IWorkbook : IDisposable
    {
        WorksheetCollection Worksheets { get; }
        void BeginUpdate();
        void EndUpdate();
    }

    /// <summary>A workbook: its sheets live in a ClosedXML workbook, replaced as a whole on load.</summary>
    public class Workbook : IWorkbook
    {
        internal XLWorkbook Book;
        public Workbook() { CreateNewDocument(); }
        public WorksheetCollection Worksheets { get; private set; }

        public bool CreateNewDocument() { Set(new XLWorkbook()); Book.AddWorksheet("Sheet1"); return true; }
        public bool LoadDocument(string fileName) { Set(new XLWorkbook(fileName)); return true; }
        public void SaveDocument(string fileName) => Book.SaveAs(fileName);
        /// <summary>
        /// BeginUpdate and EndUpdate are empty here, so every change goes straight into the
        /// ClosedXML workbook. DevExpress defers updates from BeginUpdate until the matching
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// Dispose is empty in this stub, so it does not release the ClosedXML workbook; only a
        /// later CreateNewDocument or LoadDocument disposes it, through Set. In DevExpress, Dispose
        /// frees the workbook.
        /// </summary>
        public void Dispose() { }

        void Set(XLWorkbook book) { Book?.Dispose(); Book = book; Worksheets = new WorksheetCollection(this); }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook owner;
        readonly List<Worksheet> sheets = new List<Worksheet>();
        internal WorksheetCollection(Workbook owner) { this.owner = owner; }

        Worksheet Wrap(IXLWorksheet ws)
        {
            var s = sheets.FirstOrDefault(w => w.Sheet == ws);
            if (s == null) sheets.Add(s = new Worksheet(owner, ws));
            return s;
        }

        public int Count => owner.Book.Worksheets.Count;
        public Worksheet this[int index] => Wrap(owner.Book.Worksheet(index + 1));
        public Worksheet this[string name] => Wrap(owner.Book.Worksheet(name));

        public Worksheet Add() => Add(null);
        public Worksheet Add(string name)
        {
            for (int i = Count + 1; name == null; i++)
                if (!owner.Book.Worksheets.Contains("Sheet" + i)) name = "Sheet" + i;
            return Wrap(owner.Book.AddWorksheet(name));
        }

        public void Remove(Worksheet sheet) { sheets.Remove(sheet); sheet.Sheet.Delete(); }

        public IEnumerator<Worksheet> GetEnumerator() => owner.Book.Worksheets.OrderBy(w => w.Position).ToList().Select(Wrap).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Cell values as the program sets them: text, numbers, dates, truth values, or empty (null).</summary>
    public class CellValue
    {
        internal readonly object Value;
        CellValue(object value) { Value = value; }
        public static readonly CellValue Empty = new CellValue(null);
        public override string ToString() => Value?.ToString() ?? "";

        public static CellValue FromObject(object value)
        {
            switch (value)
            {
                case null: case DBNull _: return Empty;
                case CellValue c: return c;
                case string s: return new CellValue(s);
                case DateTime d: return new CellValue(d);
                case bool b: return new CellValue(b);
                case TimeSpan t: return new CellValue(t.TotalDays);
                case IConvertible c when !(value is char): return new CellValue(c.ToDouble(null));
                default: return new CellValue(value.ToString());
            }
        }

        public static implicit operator CellValue(string v) => FromObject(v);
        public static implicit operator CellValue(double v) => FromObject(v);
        public static implicit operator CellValue(int v) => FromObject(v);
        public static implicit operator CellValue(long v) => FromObject(v);
        public static implicit operator CellValue(decimal v) => FromObject(v);
        public static implicit operator CellValue(DateTime v) => FromObject(v);
        public static implicit operator CellValue(bool v) => FromObject(v);

        internal void WriteTo(IXLCell cell)
        {
            if (Value == null) cell.Clear(XLClearOptions.Contents);
            else if (Value is string s) cell.SetValue(s);
            else cell.Value = Value;
        }

        internal static CellValue ReadFrom(IXLCell cell)
        {
            if (cell.IsEmpty()) return Empty;
            switch (cell.DataType)
            {
                case XLDataType.Number: return new CellValue(cell.GetDouble());
                case XLDataType.DateTime: return new CellValue(cell.GetDateTime());
                case XLDataType.Boolean: return new CellValue(cell.GetBoolean());
                case XLDataType.TimeSpan: return new CellValue(cell.GetTimeSpan().TotalDays);
                default: return new CellValue(cell.GetString());
            }
        }
    }

    public class Border
    {
        readonly IXLRange range; readonly int side; // 0 top, 1 bottom, 2 left, 3 right
        internal Border(IXLRange range, int side) { this.range = range; this.side = side; }
        IXLBorder B => range.Style.Border;
        public BorderLineStyle LineStyle
        {
            get => (BorderLineStyle)Array.IndexOf(Styles, Get());
            set
            {
                var v = Styles[(int)value];
                switch (side) { case 0: B.TopBorder = v; break; case 1: B.BottomBorder = v; break; case 2: B.LeftBorder = v; break; default: B.RightBorder = v; break; }
            }
        }
        public Color Color
        {
            // The getter always returns black in this stub, whatever color was set. DevExpress
            // returns the border's own color.
            get => Color.Black;
            set
            {
                var c = XLColor.FromColor(value);
                switch (side) { case 0: B.TopBorderColor = c; break; case 1: B.BottomBorderColor = c; break; case 2: B.LeftBorderColor = c; break; default: B.RightBorderColor = c; break; }
            }
        }
        XLBorderStyleValues Get()
        {
            var s = range.FirstCell().Style.Border;
            switch (side) { case 0: return s.TopBorder; case 1: return s.BottomBorder; case 2: return s.LeftBorder; default: return s.RightBorder; }
        }
        internal static readonly XLBorderStyleValues[] Styles = { XLBorderStyleValues.None, XLBorderStyleValues.Thin, XLBorderStyleValues.Medium, XLBorderStyleValues.Dashed,
            XLBorderStyleValues.Dotted, XLBorderStyleValues.Thick, XLBorderStyleValues.Double, XLBorderStyleValues.Hair };
    }

    public class Borders
    {
        readonly IXLRange range;
        internal Borders(IXLRange range) { this.range = range; }
        public Border TopBorder => new Border(range, 0);
        public Border BottomBorder => new Border(range, 1);
        public Border LeftBorder => new Border(range, 2);
        public Border RightBorder => new Border(range, 3);

        public void SetAllBorders(Color color, BorderLineStyle style)
        {
            var b = range.Style.Border;
            b.OutsideBorder = b.InsideBorder = Border.Styles[(int)style];
            b.OutsideBorderColor = b.InsideBorderColor = XLColor.FromColor(color);
        }

        public void RemoveBorders() { var b = range.Style.Border; b.OutsideBorder = b.InsideBorder = XLBorderStyleValues.None; }
    }

    public class Alignment
    {
        readonly IXLRange range;
        internal Alignment(IXLRange range) { this.range = range; }
        public SpreadsheetHorizontalAlignment Horizontal
        {
            get => (SpreadsheetHorizontalAlignment)Enum.Parse(typeof(SpreadsheetHorizontalAlignment), range.FirstCell().Style.Alignment.Horizontal.ToString());
            set => range.Style.Alignment.Horizontal = (XLAlignmentHorizontalValues)Enum.Parse(typeof(XLAlignmentHorizontalValues), value.ToString());
        }
        public bool ShrinkToFit { get => range.FirstCell().Style.Alignment.ShrinkToFit; set => range.Style.Alignment.ShrinkToFit = value; }
    }

    /// <summary>A block of cells of a sheet (one cell is a Cell).</summary>
    public class Range
    {
        internal readonly IXLRange XL;
        internal Range(IXLRange range) { XL = range; }

        /// <summary>The first cell's value; setting it fills every cell of the range.</summary>
        public CellValue Value
        {
            get => CellValue.ReadFrom(XL.FirstCell());
            set { foreach (var c in XL.Cells(false)) (value ?? CellValue.Empty).WriteTo(c); }
        }

        public Borders Borders => new Borders(XL);
        public Alignment Alignment => new Alignment(XL);
        public string GetReferenceA1() => XL.RowCount() == 1 && XL.ColumnCount() == 1 ? XL.FirstCell().Address.ToString() : XL.RangeAddress.ToString();
        public void Merge() { UnMerge(); XL.Merge(); }
        public void UnMerge() { foreach (var m in XL.Worksheet.MergedRanges.Where(m => m.Intersects(XL)).ToList()) m.Unmerge(); }
        public void ClearContents() => XL.Clear(XLClearOptions.Contents);
    }

    public class Cell : Range
    {
        internal Cell(IXLCell cell) : base(cell.AsRange()) { }
    }

    public class CellCollection
    {
        readonly Worksheet sheet;
        internal CellCollection(Worksheet sheet) { this.sheet = sheet; }
        public Cell this[int rowIndex, int columnIndex] => new Cell(sheet.Sheet.Cell(rowIndex + 1, columnIndex + 1));
    }

    public class WorksheetRangeProvider
    {
        readonly Worksheet sheet;
        internal WorksheetRangeProvider(Worksheet sheet) { this.sheet = sheet; }
        public Range this[string reference] => new Range(sheet.Sheet.Range(reference));
    }

    public class WorksheetDataBindingCollection
    {
        readonly Worksheet sheet;
        internal WorksheetDataBindingCollection(Worksheet sheet) { this.sheet = sheet; }

        /// <summary>Writes the rows of the table (no header) from the given top-left cell on.</summary>
        public void BindToDataSource(object dataSource, int rowIndex, int columnIndex)
        {
            // The table is copied once. Later changes to it never reach the sheet, unlike a
            // DevExpress data binding, which follows its source.
            var table = dataSource as DataTable ?? (dataSource as DataView)?.ToTable();
            if (table == null) throw new ArgumentException("dataSource");
            for (int r = 0; r < table.Rows.Count; r++)
                for (int c = 0; c < table.Columns.Count; c++)
                    CellValue.FromObject(table.Rows[r][c]).WriteTo(sheet.Sheet.Cell(rowIndex + r + 1, columnIndex + c + 1));
        }
    }

    public class Worksheet
    {
        readonly Workbook owner;
        internal IXLWorksheet Sheet;
        internal Worksheet(Workbook owner, IXLWorksheet sheet) { this.owner = owner; Sheet = sheet; }

        public string Name { get => Sheet.Name; set => Sheet.Name = value; }
        public CellCollection Cells => new CellCollection(this);
        public WorksheetRangeProvider Range => new WorksheetRangeProvider(this);
        public WorksheetDataBindingCollection DataBindings => new WorksheetDataBindingCollection(this);
        public bool IsProtected => Sheet.IsProtected;

        public void Protect(string password, WorksheetProtectionPermissions permissions)
        {
            var p = string.IsNullOrEmpty(password) ? Sheet.Protect() : Sheet.Protect(password);
            p.AllowElement(XLSheetProtectionElements.SelectLockedCells, permissions.HasFlag(WorksheetProtectionPermissions.SelectLockedCells));
            p.AllowElement(XLSheetProtectionElements.SelectUnlockedCells, permissions.HasFlag(WorksheetProtectionPermissions.SelectUnlockedCells));
        }

        public void Unprotect(string password) { if (string.IsNullOrEmpty(password)) Sheet.Unprotect(); else Sheet.Unprotect(password); }
        public void ClearContents(DevExpress.Spreadsheet.Range range) => range.ClearContents();
        public void MergeCells(DevExpress.Spreadsheet.Range range) => range.Merge();
        public void UnMergeCells(DevExpress.Spreadsheet.Range range) => range.UnMerge();
        public void Move(int position) => Sheet.Position = position + 1;

        /// <summary>Makes this sheet a copy of another (contents, formats, merges), keeping its own name and place.</summary>
        public void CopyFrom(Worksheet source)
        {
            string name = Sheet.Name; int position = Sheet.Position;
            Sheet.Name = "~" + Guid.NewGuid().ToString("N").Substring(0, 20);
            var copy = source.Sheet.CopyTo(name, position);
            Sheet.Delete();
            Sheet = copy;
        }

    }
}

namespace DevExpress.XtraSpreadsheet
{
    using System;
    using DevExpress.Spreadsheet;

    /// <summary>A plain control holding a workbook (no grid drawing).</summary>
    public class SpreadsheetControl : System.Windows.Forms.Control
    {
        readonly Workbook document = new Workbook();
        public IWorkbook Document => document;
        public bool CreateNewDocument() => document.CreateNewDocument();
        public bool LoadDocument(string fileName)
        {
            try { return document.LoadDocument(fileName); }
            catch (Exception) { return false; }
        }
        public void SaveDocument(string fileName) => document.SaveDocument(fileName);
    }
}
