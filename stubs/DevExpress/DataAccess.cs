// Stand-in for DevExpress (not available here): an Excel data source that reads one sheet of a real .xlsx
// file through ClosedXML into rows, with one column per sheet column (typed when all its values agree).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ClosedXML.Excel;
using DevExpress.DataAccess.Native.Excel;

namespace DevExpress.DataAccess.Excel
{
    public class ExcelWorksheetSettings
    {
        public ExcelWorksheetSettings() { }
        public ExcelWorksheetSettings(string worksheetName) { WorksheetName = worksheetName; }
        public string WorksheetName { get; set; }
    }

    public class ExcelSourceOptions
    {
        public ExcelSourceOptions() : this(new ExcelWorksheetSettings()) { }
        public ExcelSourceOptions(ExcelWorksheetSettings importSettings) { ImportSettings = importSettings; }
        public ExcelWorksheetSettings ImportSettings { get; set; }
        public bool SkipHiddenColumns { get; set; } = true;
        public bool SkipHiddenRows { get; set; } = true;
        public bool SkipEmptyRows { get; set; } = true;
        public bool UseFirstRowAsHeader { get; set; } = true;
    }

    public class ExcelDataSource : Component, IListSource
    {
        DataView view = new DataView();
        public string FileName { get; set; }
        public ExcelSourceOptions SourceOptions { get; set; } = new ExcelSourceOptions();

        /// <summary>Reads the sheet named in the options (the first sheet when none is named).</summary>
        public void Fill()
        {
            var o = SourceOptions;
            // This stub opens the file only as an .xlsx or .xlsm workbook through ClosedXML, so
            // .xls and CSV files fail here, unlike the DevExpress ExcelDataSource, which reads
            // both.
            using (var book = new XLWorkbook(FileName))
            {
                var name = o.ImportSettings?.WorksheetName;
                var ws = string.IsNullOrEmpty(name) ? book.Worksheet(1) : book.Worksheet(name);
                var used = ws.RangeUsed();
                view = new DataView();
                if (used == null) return;
                var a = used.RangeAddress;
                var cols = Enumerable.Range(a.FirstAddress.ColumnNumber, a.ColumnSpan).Where(c => !(o.SkipHiddenColumns && ws.Column(c).IsHidden)).ToList();
                var rows = Enumerable.Range(a.FirstAddress.RowNumber, a.RowSpan).Where(r => !(o.SkipHiddenRows && ws.Row(r).IsHidden))
                    .Select(r => cols.Select(c => Read(ws.Cell(r, c))).ToArray())
                    .Where(v => !(o.SkipEmptyRows && v.All(x => x == null))).ToList();
                string[] names = cols.Select((c, i) => "Column" + (i + 1)).ToArray();
                if (o.UseFirstRowAsHeader && rows.Count > 0)
                {
                    names = rows[0].Select((v, i) => v == null || v.ToString() == "" ? names[i] : v.ToString()).ToArray();
                    rows.RemoveAt(0);
                }
                for (int i = 0; i < cols.Count; i++)
                {
                    var types = rows.Select(r => r[i]).Where(v => v != null).Select(v => v.GetType()).Distinct().ToList();
                    var type = types.Count == 1 ? types[0] : typeof(string);
                    if (type == typeof(string))
                        foreach (var r in rows) r[i] = r[i] == null ? null : Convert.ToString(r[i]);
                    view.Columns.Add(new ViewColumn(names[i], type, i));
                }
                view.AddRange(rows.Select(r => new ViewRow(r)));
            }
        }

        static object Read(IXLCell cell)
        {
            if (cell.IsEmpty()) return null;
            switch (cell.DataType)
            {
                case XLDataType.Number: return cell.GetDouble();
                case XLDataType.DateTime: return cell.GetDateTime();
                case XLDataType.Boolean: return cell.GetBoolean();
                case XLDataType.TimeSpan: return cell.GetTimeSpan();
                default: return cell.GetString();
            }
        }

        bool IListSource.ContainsListCollection => false;
        IList IListSource.GetList() => view;
    }
}

namespace DevExpress.DataAccess.Native.Excel
{
    public class ViewRow
    {
        internal readonly object[] Values;
        internal ViewRow(object[] values) { Values = values; }
    }

    /// <summary>The rows read from the sheet, with one property descriptor per column.</summary>
    public class DataView : List<ViewRow>
    {
        public List<PropertyDescriptor> Columns { get; } = new List<PropertyDescriptor>();
    }

    class ViewColumn : PropertyDescriptor
    {
        readonly Type type; readonly int index;
        public ViewColumn(string name, Type type, int index) : base(name, null) { this.type = type; this.index = index; }
        public override Type ComponentType => typeof(ViewRow);
        public override bool IsReadOnly => true;
        public override Type PropertyType => type;
        public override object GetValue(object component) => ((ViewRow)component).Values[index];
        public override bool CanResetValue(object component) => false;
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => false;
    }
}
