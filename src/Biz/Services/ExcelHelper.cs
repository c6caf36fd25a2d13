/*
 * Writes up to two DataTables, one for users and one for departments, into separate worksheets of
 * one spreadsheet document and then calls Send on it. For each non-empty table, DataTableToExcel
 * adds a sheet with a fixed name, writes the column names as a header row, and writes each data
 * row beneath it. Both helpers receive the same top and left offsets, so each header cell sits
 * directly above its data column.
 */
using System.Data;
using System.Security.Cryptography;
using VALRELIO.Runtime.Core;
using XlsLib;

namespace VALRELIO.Org.Biz.Services
{
    public class ExcelHelper
    {
        /// <summary>
        /// A null table or one with no rows gets no sheet; if both are empty, Send is still called
        /// on a document with no worksheets.
        /// </summary>
        public void DataTableToExcel(DataTable dtUser,DataTable dtDept,int top,int left)
        {
            XlsDocument xls = new XlsDocument();
            xls.FileName = "组织数据";
            if (dtUser != null && dtUser.Rows.Count > 0)
            {
                Worksheet sheet = xls.Workbook.Worksheets.Add("用户数据");
                Cells cells = sheet.Cells;

                //创建表列名行
                CreateSheetHeadName(dtUser, cells, top, left);
                //创建数据行
                CreateSheetData(dtUser, cells, top, left); 
            }
            if (dtDept != null && dtDept.Rows.Count > 0)
            {
                Worksheet sheet = xls.Workbook.Worksheets.Add("部门数据");
                Cells cells = sheet.Cells;

                //创建表列名行
                CreateSheetHeadName(dtDept, cells, top, left);
                //创建数据行
                CreateSheetData(dtDept, cells, top, left);
            }
            xls.Send();
        }

        #region 创建数据行
        private void CreateSheetData(DataTable dt, Cells cells,int top,int left)
        {
            XlsDocument xls = new XlsDocument();
            XF xf = xls.NewXF();
            xf.HorizontalAlignment = HorizontalAlignments.Left;
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                for (int col = 0; col < dt.Columns.Count; col++)
                {
                    string strValue = string.Empty;
                    // A null cell becomes an empty string; a DBNull value passes this check and
                    // writes whatever its ToString returns.
                    if (dt.Rows[row][col] != null)
                    {
                        strValue = dt.Rows[row][col].ToString();
                        
                    }
                    // Data starts one row below the header: with top 1 and left 1, table row 0,
                    // column 0 lands at sheet row 2, column 1.
                    cells.Add(row + top+1, col+left, strValue,xf);
                }
            }
        }
        #endregion

        #region 创建列名行

        /// <summary>
        /// Writes every column name on row top, starting at column left, centered, while data cells
        /// use left alignment.
        /// </summary>
        private void CreateSheetHeadName(DataTable dt, Cells cells,int top,int left)
        {
            XlsDocument xls = new XlsDocument();
            XF xf = xls.NewXF();
            xf.HorizontalAlignment = HorizontalAlignments.Centered ;
            for (int col = 0; col < dt.Columns.Count; col++)
            {
                string strValue = string.Empty;
                if (dt.Columns[col].ColumnName != null)
                {
                    strValue = dt.Columns[col].ColumnName.ToString();

                }
                cells.Add(top, col + left, strValue,xf);
            }
        }
        #endregion

    }
}
