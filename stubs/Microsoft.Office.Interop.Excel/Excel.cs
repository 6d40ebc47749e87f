// Stand-in for Microsoft Excel and its interop assembly Microsoft.Office.Interop.Excel.
// It has only the members that SSRSSubscriptionTool calls, and reads and writes real
// .xlsx files through EPPlus in place of driving Excel.
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using OfficeOpenXml;
using OfficeOpenXml.Table;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlListObjectSourceType { xlSrcRange = 1 }

    public enum XlYesNoGuess { xlYes = 1, xlNo = 2 }

    [ComVisible(true), ProgId("Excel.Application")]
    public class Application
    {
        /// <summary>
        /// Setting Visible does nothing in this stub, whereas real Excel shows or hides its
        /// application window.
        /// </summary>
        public bool Visible { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();

        public object ActiveSheet => Workbooks.Active.ActiveSheet;
    }

    public class Workbooks
    {
        internal Workbook Active;

        public Workbook Open(string Filename) => Active = new Workbook(new ExcelPackage(new FileInfo(Filename)));

        /// <summary>
        /// The Template argument is ignored in this stub, while real Excel bases the new workbook
        /// on the template when one is given.
        /// </summary>
        public Workbook Add(object Template)
        {
            var package = new ExcelPackage();
            package.Workbook.Worksheets.Add("Sheet1");
            return Active = new Workbook(package);
        }
    }

    public class Workbook
    {
        private readonly ExcelPackage Package;

        internal Workbook(ExcelPackage package)
        {
            Package = package;
        }

        public Sheets Sheets => new Sheets(Package.Workbook.Worksheets);

        public object ActiveSheet => Sheets[Package.Workbook.View.ActiveTab + 1];

        public void SaveAs(object Filename) => Package.SaveAs(new FileInfo(Convert.ToString(Filename)));
    }

    public class Sheets
    {
        private readonly ExcelWorksheets Worksheets;

        internal Sheets(ExcelWorksheets worksheets)
        {
            Worksheets = worksheets;
        }

        public object this[int Index] => new Worksheet(Worksheets[Index]);
    }

    public class Worksheet
    {
        internal readonly ExcelWorksheet Sheet;

        internal Worksheet(ExcelWorksheet sheet)
        {
            Sheet = sheet;
        }

        public Range Cells => new Range(this, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns, false);

        public Range Columns => new Range(this, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns, true);

        public Range Rows => Cells;

        // Indexed by an address, as in Range["A:F"].
        public Range Range => Cells;

        public ListObjects ListObjects => new ListObjects(Sheet);
    }

    // A block of cells; ByColumns when it is a Columns collection, whose items and
    // single index are its columns, else its rows.
    public class Range : IEnumerable
    {
        private readonly int FirstRow, FirstColumn, LastRow, LastColumn;
        private readonly bool ByColumns;

        internal Range(Worksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn, bool byColumns)
        {
            Worksheet = worksheet;
            FirstRow = firstRow;
            FirstColumn = firstColumn;
            LastRow = lastRow;
            LastColumn = lastColumn;
            ByColumns = byColumns;
        }

        public Worksheet Worksheet { get; }

        private ExcelRange Cells => Worksheet.Sheet.Cells[FirstRow, FirstColumn, LastRow, LastColumn];

        // The cells of its rows that hold anything; null on an empty sheet.
        internal ExcelRange Used()
        {
            var dimension = Worksheet.Sheet.Dimension;
            return dimension == null ? null : Worksheet.Sheet.Cells[FirstRow, FirstColumn, Math.Min(LastRow, dimension.End.Row), LastColumn];
        }

        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = FirstRow + Convert.ToInt32(RowIndex) - 1, column = FirstColumn + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Worksheet, row, column, row, column, false);
            }
        }

        public Range this[object Index]
        {
            get
            {
                if (Index is string address)
                {
                    var cells = new ExcelAddress(address.ToUpperInvariant());
                    return new Range(Worksheet, cells.Start.Row, cells.Start.Column, cells.End.Row, cells.End.Column, ByColumns);
                }
                int offset = Convert.ToInt32(Index) - 1;
                return ByColumns ? Column(FirstColumn + offset) : Row(FirstRow + offset);
            }
        }

        private Range Column(int column) => new Range(Worksheet, FirstRow, column, LastRow, column, false);

        private Range Row(int row) => new Range(Worksheet, row, FirstColumn, row, LastColumn, false);

        public Range Rows => new Range(Worksheet, FirstRow, FirstColumn, LastRow, LastColumn, false);

        public Range EntireColumn => new Range(Worksheet, 1, FirstColumn, ExcelPackage.MaxRows, LastColumn, true);

        public object Value
        {
            // For a range of several cells this getter returns only the top-left cell's value,
            // whereas real Excel returns a two-dimensional array of all the values.
            get => Worksheet.Sheet.Cells[FirstRow, FirstColumn].Value;
            set => Cells.Value = value;
        }

        public string NumberFormat
        {
            get => Cells.Style.Numberformat.Format;
            set => Cells.Style.Numberformat.Format = value;
        }

        public object AutoFit()
        {
            Used()?.AutoFitColumns();
            return true;
        }

        public object Select()
        {
            Worksheet.Sheet.Select(Cells.Address);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            if (ByColumns)
                for (int column = FirstColumn; column <= LastColumn; column++)
                    yield return Column(column);
            else
                for (int row = FirstRow; row <= LastRow; row++)
                    yield return Row(row);
        }
    }

    public class ListObjects
    {
        private readonly ExcelWorksheet Sheet;

        internal ListObjects(ExcelWorksheet sheet)
        {
            Sheet = sheet;
        }

        public ListObject Add(XlListObjectSourceType SourceType, object Source, object LinkSource, XlYesNoGuess XlListObjectHasHeaders, object Destination)
        {
            // LinkSource and Destination are ignored, and the table spans the source only down to
            // the sheet's last used row, while real Excel uses the whole range it is given.
            var table = Sheet.Tables.Add(((Range)Source).Used(), "Table" + (Sheet.Tables.Count + 1));
            table.ShowHeader = XlListObjectHasHeaders != XlYesNoGuess.xlNo;
            return new ListObject(table);
        }

        public ListObject this[object Index] => new ListObject(Sheet.Tables[Convert.ToString(Index)]);
    }

    public class ListObject
    {
        private readonly ExcelTable Table;

        internal ListObject(ExcelTable table)
        {
            Table = table;
        }

        public string Name
        {
            get => Table.Name;
            set => Table.Name = value;
        }

        // Excel's style names, such as "TableStyleMedium2".
        public object TableStyle
        {
            get => "TableStyle" + Table.TableStyle;
            set => Table.TableStyle = (TableStyles)Enum.Parse(typeof(TableStyles), Convert.ToString(value).Substring("TableStyle".Length));
        }
    }
}
