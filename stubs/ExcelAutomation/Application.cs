// Stand-in for Microsoft Excel's automation object "Excel.Application" (Excel is a host program, not available
// here). It holds only the members the report engine (ReportOutput) calls late-bound, and does the workbook work
// with ClosedXML, so the saved report is a real .xlsx holding the values written. Failures come back as
// COMException, as from Excel. Microsoft.VisualBasic's Interaction.CreateObject finds the class by its ProgId.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace ExcelAutomation
{
    [ProgId("Excel.Application")]
    public class Application
    {
        public bool DisplayAlerts { get; set; } = true;
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            foreach (var book in Workbooks.Open_.ToArray()) book.Close();
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Open_ = new List<Workbook>();

        public Workbook Open(string fileName)
        {
            try
            {
                var book = new Workbook(this, new XLWorkbook(fileName));
                Open_.Add(book);
                return book;
            }
            catch (Exception ex) when (!(ex is COMException)) { throw new COMException(ex.Message, ex); }
        }
    }

    public class Workbook
    {
        private readonly Workbooks _owner;
        internal readonly XLWorkbook Book;

        internal Workbook(Workbooks owner, XLWorkbook book) { _owner = owner; Book = book; }

        public Sheets Sheets => new Sheets(this);

        public void SaveAs(string fileName)
        {
            try { Book.SaveAs(fileName); }
            catch (Exception ex) { throw new COMException(ex.Message, ex); }
        }

        public void Close()
        {
            if (_owner.Open_.Remove(this)) Book.Dispose();
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook _book;

        internal Sheets(Workbook book) { _book = book; }

        /// <summary>A sheet by name or by 1-based position.</summary>
        public Worksheet this[object index]
        {
            get
            {
                IXLWorksheet ws;
                if (index is string name ? _book.Book.TryGetWorksheet(name, out ws) : (ws = _book.Book.Worksheets.ElementAtOrDefault(Convert.ToInt32(index) - 1)) != null)
                    return new Worksheet(ws);
                throw new COMException("No such sheet: " + index);
            }
        }

        public IEnumerator GetEnumerator() => _book.Book.Worksheets.Select(ws => new Worksheet(ws)).GetEnumerator();
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(IXLWorksheet sheet) { Sheet = sheet; }

        public string Name { get => Sheet.Name; set => Sheet.Name = value; }
        public bool ProtectContents => Sheet.IsProtected;
        public Cells Cells => new Cells(this);
        /// <summary>Range[cell1, cell2]: the rectangle from one cell (or A1 text) to the other.</summary>
        public RangeIndexer Range => new RangeIndexer(this);

        public void Select(object replace) { Sheet.SetTabActive(); }

        public void Unprotect(object password)
        {
            try { Sheet.Unprotect(password as string ?? ""); }
            catch (InvalidOperationException) { Sheet.Unprotect(); }
        }
    }

    public class Cells
    {
        private readonly Worksheet _sheet;

        internal Cells(Worksheet sheet) { _sheet = sheet; }

        public Range this[int row, int column] => new Range(_sheet.Sheet.Range(row, column, row, column));
    }

    public class RangeIndexer
    {
        private readonly Worksheet _sheet;

        internal RangeIndexer(Worksheet sheet) { _sheet = sheet; }

        public Range this[object cell1, object cell2]
        {
            get
            {
                IXLRange a = Of(cell1), b = Of(cell2 ?? cell1);
                return new Range(_sheet.Sheet.Range(a.RangeAddress.FirstAddress, b.RangeAddress.LastAddress));
            }
        }

        public Range this[object cell1] => this[cell1, null];

        private IXLRange Of(object cell) => cell is Range r ? r.XlRange : _sheet.Sheet.Range(Convert.ToString(cell));
    }

    public class Range
    {
        internal readonly IXLRange XlRange;

        internal Range(IXLRange range) { XlRange = range; }

        /// <summary>One value for every cell, or an array laid over the range from its top left cell.</summary>
        public object Value2 { get => XlRange.FirstCell().Value; set => Write(value); }
        public object Value { get => Value2; set => Write(value); }
        public object Formula { get => Value2; set => Write(value); }

        public bool ShrinkToFit
        {
            get => XlRange.Style.Alignment.ShrinkToFit;
            set => XlRange.Style.Alignment.ShrinkToFit = value;
        }

        public string NumberFormat
        {
            get => XlRange.Style.NumberFormat.Format;
            set => XlRange.Style.NumberFormat.Format = value;
        }

        private void Write(object value)
        {
            if (value is object[,] data)
            {
                int rows = Math.Min(data.GetLength(0), XlRange.RowCount()), cols = Math.Min(data.GetLength(1), XlRange.ColumnCount());
                for (int r = 0; r < rows; r++)
                    for (int c = 0; c < cols; c++)
                        Set(XlRange.Cell(r + 1, c + 1), data[r, c]);
                return;
            }
            foreach (var cell in XlRange.Cells()) Set(cell, value);
        }

        private static void Set(IXLCell cell, object value)
        {
            switch (value)
            {
                case null: cell.Clear(XLClearOptions.Contents); break;
                case string s when s.StartsWith("="): cell.FormulaA1 = s.Substring(1); break;
                case string s when cell.Style.NumberFormat.Format != "@" && cell.Style.NumberFormat.NumberFormatId != 49 && AsTyped(s, out object typed): Set(cell, typed); break;
                case string s: cell.SetValue(s); break;
                case DateTime d: cell.SetValue(d); break;
                // a time of day in a General cell shows as Excel shows a typed one (h:mm), not in ClosedXML's [h]:mm:ss
                case TimeSpan t: cell.SetValue(t); if (cell.Style.NumberFormat.NumberFormatId == 46) cell.Style.NumberFormat.NumberFormatId = 20; break;
                case bool b: cell.SetValue(b); break;
                default: cell.SetValue(Convert.ToDouble(value)); break;
            }
        }

        /// <summary>What Excel makes of text written to a cell not formatted as text, as if typed: a number, a date (with its time) or a time of day.</summary>
        private static bool AsTyped(string s, out object value)
        {
            value = null;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out double n) && !double.IsNaN(n) && !double.IsInfinity(n)) value = n;
            else if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out DateTime d)) value = d.Date == DateTime.MinValue ? (object)d.TimeOfDay : d;
            return value != null;
        }
    }
}
