// Stand-in for the XlsLib spreadsheet library (MyXls-style API), handing on to NPOI; written from the product's calls.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace XlsLib
{
    /// <summary>An .xls (BIFF8) document, written by NPOI HSSF.</summary>
    public class XlsDocument
    {
        /// <summary>For the host: folder Send() writes to (default: the current directory).</summary>
        public static string OutputDirectory { get; set; }

        internal readonly HSSFWorkbook Book = new HSSFWorkbook();
        private readonly Dictionary<HorizontalAlignments, ICellStyle> styles = new Dictionary<HorizontalAlignments, ICellStyle>();

        public XlsDocument() { Workbook = new Workbook(this); }

        /// <summary>Name of the file Send() writes, without ".xls".</summary>
        public string FileName { get; set; }

        public Workbook Workbook { get; private set; }

        public XF NewXF() { return new XF(); }

        /// <summary>Writes the document to OutputDirectory/FileName.xls.</summary>
        public void Send()
        {
            if (Book.NumberOfSheets == 0) Book.CreateSheet("Sheet1");
            string path = Path.Combine(OutputDirectory ?? Directory.GetCurrentDirectory(), FileName + ".xls");
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                Book.Write(stream);
        }

        internal ICellStyle StyleFor(XF xf)
        {
            HorizontalAlignments align = xf.HorizontalAlignment;
            ICellStyle style;
            if (!styles.TryGetValue(align, out style))
            {
                style = Book.CreateCellStyle();
                style.Alignment = align == HorizontalAlignments.Centered ? HorizontalAlignment.Center : HorizontalAlignment.Left;
                styles[align] = style;
            }
            return style;
        }
    }

    public class Workbook
    {
        internal Workbook(XlsDocument doc) { Worksheets = new Worksheets(doc); }

        public Worksheets Worksheets { get; private set; }
    }

    public class Worksheets
    {
        private readonly XlsDocument doc;

        internal Worksheets(XlsDocument doc) { this.doc = doc; }

        /// <summary>Adds a sheet with the given name.</summary>
        public Worksheet Add(string name) { return new Worksheet(doc, doc.Book.CreateSheet(name)); }
    }

    public class Worksheet
    {
        internal Worksheet(XlsDocument doc, ISheet sheet) { Cells = new Cells(doc, sheet); }

        public Cells Cells { get; private set; }
    }

    public class Cells
    {
        private readonly XlsDocument doc;
        private readonly ISheet sheet;

        internal Cells(XlsDocument doc, ISheet sheet) { this.doc = doc; this.sheet = sheet; }

        /// <summary>Sets the cell at (row, column), both 1-based as in MyXls, to the text value with the format xf.</summary>
        public void Add(int row, int column, object value, XF xf)
        {
            int r = row - 1, c = column - 1;
            IRow sheetRow = sheet.GetRow(r) ?? sheet.CreateRow(r);
            ICell cell = sheetRow.GetCell(c) ?? sheetRow.CreateCell(c);
            // Every value is written as a text cell here, while MyXls keeps numeric values as
            // number cells.
            cell.SetCellValue(Convert.ToString(value));
            cell.CellStyle = doc.StyleFor(xf);
        }
    }

    /// <summary>Cell format.</summary>
    public class XF
    {
        public HorizontalAlignments HorizontalAlignment { get; set; }
    }

    public enum HorizontalAlignments
    {
        Left, Centered
    }
}
