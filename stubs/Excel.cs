// Stand-in for Excel's interop (namespace Excel). Excel is a host program that is not on this
// machine, so this keeps only what ExportExcel calls: a workbook of one sheet whose cells are set
// by 1-based row and column, centred and fitted, and SaveCopyAs, which hands on to NPOI (HSSF) to
// write a real .xls holding the cells that were set.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
namespace Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(XlWBATemplate template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly HSSFWorkbook book = new HSSFWorkbook();
        private readonly Sheets worksheets;

        public Workbook()
        {
            worksheets = new Sheets(new Worksheet(book.CreateSheet("Sheet1")));
        }

        public Sheets Worksheets
        {
            get { return worksheets; }
        }

        public bool Saved { get; set; }

        public void SaveCopyAs(string fileName)
        {
            using (FileStream file = File.Create(fileName))
            {
                book.Write(file);
            }
        }
    }

    /// <summary>
    /// The sheets of a workbook, fetched by 1-based index as in Excel.
    /// </summary>
    public class Sheets
    {
        private readonly Worksheet[] sheets;

        public Sheets(params Worksheet[] sheets)
        {
            this.sheets = sheets;
        }

        public object this[int index]
        {
            get { return sheets[index - 1]; }
        }
    }

    public class Worksheet
    {
        private readonly ISheet sheet;
        private ICellStyle cellStyle;

        public Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public Range Cells
        {
            get { return new Range(this); }
        }

        public Range Columns
        {
            get { return new Range(this); }
        }

        internal void SetCell(int row, int column, object value)
        {
            IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = sheetRow.CreateCell(column - 1);
            cell.SetCellValue(Convert.ToString(value));
            if (cellStyle != null)
            {
                cell.CellStyle = cellStyle;
            }
        }

        internal void CenterAll()
        {
            if (cellStyle == null)
            {
                cellStyle = sheet.Workbook.CreateCellStyle();
                cellStyle.Alignment = HorizontalAlignment.Center;
            }
        }

        internal void AutoFitAll()
        {
            int nColumns = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow sheetRow = sheet.GetRow(r);
                if (sheetRow != null)
                {
                    nColumns = Math.Max(nColumns, sheetRow.LastCellNum);
                }
            }
            for (int c = 0; c < nColumns; c++)
            {
                sheet.AutoSizeColumn(c);
            }
        }
    }

    /// <summary>
    /// A sheet's cells or its columns, all of them: the only ranges ExportExcel takes.
    /// </summary>
    public class Range
    {
        private readonly Worksheet worksheet;

        public Range(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public object this[int row, int column]
        {
            set { worksheet.SetCell(row, column, value); }
        }

        public Range EntireColumn
        {
            get { return this; }
        }

        public XlHAlign HorizontalAlignment
        {
            set { worksheet.CenterAll(); }
        }

        public void AutoFit()
        {
            worksheet.AutoFitAll();
        }
    }
}
