// Stand-in for the Excel COM interop (Excel is a host program, not available here): reads workbooks through NPOI.
using System;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        /// <summary>
        /// Does nothing in this stub, whereas Excel's Quit closes the Excel instance.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        // Only Filename matters; the workbook is always read into memory and never written back.
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            if (!File.Exists(Filename)) throw new FileNotFoundException("File not found: " + Filename, Filename);
            using (var fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new Workbook(WorkbookFactory.Create(fs));
        }
    }

    public class Workbook
    {
        readonly IWorkbook book;
        internal Workbook(IWorkbook book) { this.book = book; }
        /// <summary>
        /// Always the first sheet in this stub, where Excel gives the sheet that was active when
        /// the workbook was saved.
        /// </summary>
        public object ActiveSheet => new Worksheet(book.GetSheetAt(0));
        public void Close() { book.Close(); }
    }

    public class Worksheet
    {
        static readonly Regex Address = new Regex(@"^\$?([A-Z]{1,3})\$?([0-9]{1,7})$", RegexOptions.IgnoreCase);
        readonly ISheet sheet;
        internal Worksheet(ISheet sheet) { this.sheet = sheet; }

        public Range Cells => new Range(sheet, 1, 1, 1048576, 16384);

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            int r1, c1, r2, c2;
            string[] parts = Convert.ToString(Cell1).Split(':');
            Parse(parts[0], out r1, out c1);
            string second = Cell2 == null || Cell2 is System.Reflection.Missing ? parts[parts.Length - 1] : Convert.ToString(Cell2);
            Parse(second, out r2, out c2);
            return new Range(sheet, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        static void Parse(string text, out int row, out int col)
        {
            Match m = Address.Match(text.Trim());
            if (!m.Success) throw new ArgumentException("Invalid cell address: " + text);
            col = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + ch - 'A' + 1;
            row = int.Parse(m.Groups[2].Value);
            if (row < 1 || row > 1048576 || col > 16384) throw new ArgumentException("Invalid cell address: " + text);
        }
    }

    public class Range
    {
        readonly ISheet sheet;
        readonly int r1, c1, r2, c2; // 1-based, inclusive

        internal Range(ISheet sheet, int r1, int c1, int r2, int c2)
        {
            this.sheet = sheet; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        public Range Cells => this;

        public object this[object row, object column]
        {
            get
            {
                int r = r1 + Convert.ToInt32(row) - 1, c = c1 + Convert.ToInt32(column) - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        public object Value => Read(true);
        public object Value2 => Read(false);
        /// <summary>
        /// RangeValueDataType is ignored here, whereas Excel returns other forms, such as XML text,
        /// for non-default values.
        /// </summary>
        public object get_Value(object RangeValueDataType = null) => Read(true);

        object Read(bool dates)
        {
            if (r1 == r2 && c1 == c2) return CellValue(r1, c1, dates);
            Array a = Array.CreateInstance(typeof(object), new[] { r2 - r1 + 1, c2 - c1 + 1 }, new[] { 1, 1 });
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    a.SetValue(CellValue(r, c, dates), r - r1 + 1, c - c1 + 1);
            return a;
        }

        object CellValue(int r, int c, bool dates)
        {
            ICell cell = sheet.GetRow(r - 1)?.GetCell(c - 1);
            if (cell == null) return null;
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t)
            {
                case CellType.Numeric:
                    return dates && DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Error: return -2146826288 + cell.ErrorCellValue; // Excel's CVErr codes, e.g. #N/A
                default: return null;
            }
        }
    }
}
