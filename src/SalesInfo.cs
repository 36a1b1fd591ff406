/*
 * A user control that, on its query button, reads category sales rows from SQL Server into a
 * DataTable and writes them into the first worksheet of the active workbook. It then styles that
 * block as a table, adds data bars and an icon set to the sales column, and adds a 3D column
 * chart. The sheet and chart are kept in fields, so FillData and the radio button handlers work
 * only after a query has run. The handlers change the chart type of that one chart.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SalesChart {
    public partial class SalesInfo : UserControl {
        /// <summary>
        /// Null until btnQuery_Click sets it; both FillData overloads write through it, so they
        /// must run after that assignment.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet Sheet = null;
        /// <summary>
        /// Holds the chart added by the latest query; each radio handler checks it for null, so
        /// picking a type before any query does nothing.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Chart ActiveChart = null;

        public SalesInfo() {
            InitializeComponent();
        }

        private void btnQuery_Click(object sender, EventArgs e) {
            // 建立 SqlDataAdapter
            string ConnectionString = "Data Source=.;Initial Catalog=Northwind;Integrated Security=true";
            string CommandText = "Select * from [Category Sales for 1997]";
            // Fill opens and closes the adapter's own connection, so no explicit connection object
            // is needed here.
            System.Data.SqlClient.SqlDataAdapter DataAdapter1 = new System.Data.SqlClient.SqlDataAdapter(CommandText, ConnectionString);
            // 建立 DataTable 物件 (保存查詢出的記錄)
            DataTable DataTable1 = new DataTable();
            // 使用 SqlDataAdapter 的 Fill 方法從資料源查詢記錄至 DataTable 中
            DataAdapter1.Fill(DataTable1);
            // 取得 Excel 試算表
            Sheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets[1];
            // 顯示工作表標題
            Microsoft.Office.Interop.Excel.Range TitleRange = Sheet.get_Range("A1", System.Reflection.Missing.Value);
            TitleRange.set_Value(System.Reflection.Missing.Value, "Category Sales");
            // 設定文字粗體，字型大小12
            TitleRange.Font.FontStyle = "粗體";
            TitleRange.Font.Size = 12;
            // 顯示「類別名稱」字串在 B3 儲存格
            Microsoft.Office.Interop.Excel.Range CategoryNameCell = Sheet.get_Range("B3", System.Reflection.Missing.Value);
            CategoryNameCell.set_Value(System.Reflection.Missing.Value, "CategoryName");
            // 顯示「銷售額」字串在 C3 儲存格
            Microsoft.Office.Interop.Excel.Range CategorySalesCell = Sheet.get_Range("C3", System.Reflection.Missing.Value);
            CategorySalesCell.set_Value(System.Reflection.Missing.Value, "CategorySales");
            // 逐筆取出 DataRow 的資料顯示在工作表
            // RowIndex 從第 4 列開始
            int RowIndex = 4;
            // ColumnIndex 從第 2 欄開始
            int ColumnIndex = 2;
            // Each DataRow fills one sheet row, with the name in column B and the sales in column
            // C, moving down one row each time; the third row lands on row 6, and eight rows end
            // on row 11, the last row of the fixed B3:C11 range below.
            foreach (DataRow dsrow in DataTable1.Rows) {
                FillData(RowIndex, ColumnIndex, dsrow["CategoryName"].ToString());
                // The number format is set on the cell before the value is written.
                FillData(RowIndex, ColumnIndex + 1, dsrow["CategorySales"].ToString(), "$#,##0.00");
                RowIndex++;
            }
          　//選取欲轉為表格樣式的資料範圍
            Microsoft.Office.Interop.Excel.Range rangeTable = Sheet.get_Range("B3", "C11");
            rangeTable.Select();//顯示選取範圍
           //轉成ListObject,相當不含標題的表格,同時將表格套用表格樣式 −Medium class ,不可改成 1、2、3等數字 
            // A query run again finds its table over B3:C11 already; Excel lays no table over another, so it keeps that one.
            (rangeTable.ListObject ?? Sheet.ListObjects.Add(Microsoft.Office.Interop.Excel.XlListObjectSourceType.xlSrcRange, Sheet.get_Range("$B$3", "$C$11"), System.Type.Missing, Microsoft.Office.Interop.Excel.XlYesNoGuess.xlYes, System.Type.Missing)).Name = "表格1";
            // Looks the table up by the name given in the previous statement, whether it was just
            // created or already existed.
            Sheet.ListObjects["表格1"].TableStyle = "TableStyleMedium4";
           //紓欄位名稱未全顯示,為其自動調整欄寬
            Microsoft.Office.Interop.Excel.Range rangeSelect = Sheet.get_Range("A2", "Z2");
            // EntireColumn fits every column from A to Z to all of its contents, not only to row
            // 2.
            rangeSelect.EntireColumn.AutoFit();
            rangeSelect = Sheet.get_Range("A3", "Z3");  
            rangeSelect.EntireColumn.AutoFit();
          //下列套用Databar-漸層色彩效果的設定
            Microsoft.Office.Interop.Excel.Range rangeColumn = Sheet.get_Range("C4", "C11");
            // The data bars cover only the sales cells C4:C11, leaving the header row out.
            Microsoft.Office.Interop.Excel.Databar Databar1 = (Microsoft.Office.Interop.Excel.Databar)rangeColumn.FormatConditions.AddDatabar();
            Databar1.ShowValue = true;
            Databar1.SetFirstPriority();
            // Bar lengths scale between the lowest and highest sales value in the range, not from
            // zero.
            Databar1.MaxPoint.Modify(Microsoft.Office.Interop.Excel.XlConditionValueTypes.xlConditionValueHighestValue, System.Reflection.Missing.Value);
            Databar1.MinPoint.Modify(Microsoft.Office.Interop.Excel.XlConditionValueTypes.xlConditionValueLowestValue, System.Reflection.Missing.Value);
            Microsoft.Office.Interop.Excel.FormatColor Color1 = (Microsoft.Office.Interop.Excel.FormatColor)Databar1.BarColor;
            Color1.Color = 5920255;
            Color1.TintAndShade = 0;
          //圖示集
            Microsoft.Office.Interop.Excel.IconSetCondition Icon1 = (Microsoft.Office.Interop.Excel.IconSetCondition)rangeColumn.FormatConditions.AddIconSetCondition();
            Icon1.IconSet = Globals.ThisAddIn.Application.ActiveWorkbook.IconSets[Microsoft.Office.Interop.Excel.XlIconSet.xl3Symbols];
            // With xl3Symbols there are three icons, and criteria 2 and 3 set where the second and
            // third begin, as percentages of the span from lowest to highest; for values from 100
            // to 400, the cut points are 199 and 301, so 250 gets the middle icon.
            Icon1.IconCriteria[2].Value = 33;
            Icon1.IconCriteria[2].Type = Microsoft.Office.Interop.Excel.XlConditionValueTypes.xlConditionValuePercent;
            Icon1.IconCriteria[3].Value = 67;
            Icon1.IconCriteria[3].Type = Microsoft.Office.Interop.Excel.XlConditionValueTypes.xlConditionValuePercent;
          //顯示圖表
            Sheet.Shapes.AddChart(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value).Select(System.Reflection.Missing.Value);
            ActiveChart = Globals.ThisAddIn.Application.ActiveWindow.ActiveChart;
            ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xl3DColumn;
            // CurrentRegion grows B3:C11 to the whole block of filled cells around it, so the
            // source runs from the header row down to the last written row.
            ActiveChart.SetSourceData(Sheet.get_Range("B3", "C11").CurrentRegion, System.Reflection.Missing.Value);
            ((Microsoft.Office.Interop.Excel.ChartGroup)ActiveChart.ChartGroups(1)).VaryByCategories = true;
            // Left, top, width and height are in points.
            ActiveChart.ChartArea.Left = 320;
            ActiveChart.ChartArea.Top = 30;
            ActiveChart.ChartArea.Width = 400;
            ActiveChart.ChartArea.Height = 200;
            ActiveChart.ChartArea.Shadow = true;
            ActiveChart.ChartArea.Fill.PresetGradient(Microsoft.Office.Core.MsoGradientStyle.msoGradientHorizontal, 1, Microsoft.Office.Core.MsoPresetGradientType.msoGradientMahogany);
            // Moves the selection off the chart and back to the title cell.
            Sheet.get_Range("A1", System.Reflection.Missing.Value).Select();
            // If the button was not already checked, this raises rbVerticalBar_CheckedChanged,
            // which sets xl3DColumn again; if it was checked, no event fires.
            rbVerticalBar.Checked = true;
        }

        private void FillData(int RowIndex, int ColumnIndex, string Data) {
            // 取得欲顯示位置的儲存格物件 Range
            Microsoft.Office.Interop.Excel.Range CellRange = (Microsoft.Office.Interop.Excel.Range)Sheet.Cells[RowIndex, ColumnIndex];
            CellRange.set_Value(System.Reflection.Missing.Value, Data);
        }
        /// <summary>
        /// Same as the other overload, but sets the cell's number format first.
        /// </summary>
        private void FillData(int RowIndex, int ColumnIndex, string Data, string Format) {
            // 取得欲顯示位置的儲存格物件 Range
            Microsoft.Office.Interop.Excel.Range CellRange = (Microsoft.Office.Interop.Excel.Range)Sheet.Cells[RowIndex, ColumnIndex];
            CellRange.NumberFormat = Format;
            CellRange.set_Value(System.Reflection.Missing.Value, Data);
        }
        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being chosen, so
        /// only the newly checked button changes the chart type.
        /// </summary>
        private void rbVerticalBar_CheckedChanged(object sender, EventArgs e) {
            if (rbVerticalBar.Checked && ActiveChart != null) {
                ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xl3DColumn;
            }
        }
        private void rbHorizontalBar_CheckedChanged(object sender, EventArgs e) {
            if (rbHorizontalBar.Checked && ActiveChart != null) {
                ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xl3DBarClustered;
            }
        }
        private void rbCircle_CheckedChanged(object sender, EventArgs e) {
            if (rbCircle.Checked && ActiveChart != null) {
                ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xl3DPieExploded;
            }
        }
        private void rbCylinder_CheckedChanged(object sender, EventArgs e) {
            if (rbCylinder.Checked && ActiveChart != null) {
                // Color by category is set again after the type change for this type.
                ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlCylinderColClustered;
                ((Microsoft.Office.Interop.Excel.ChartGroup)ActiveChart.ChartGroups(1)).VaryByCategories = true;
            }
        }
        private void rbCone_CheckedChanged(object sender, EventArgs e) {
            if (rbCone.Checked && ActiveChart != null) {
                ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlConeColClustered;
            }
        }
        private void rbHorizontalCylinder_CheckedChanged(object sender, EventArgs e) {
            if (rbHorizontalCylinder.Checked && ActiveChart != null) {
                ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlCylinderBarClustered;
            }
        }
        private void rbHorizontalCone_CheckedChanged(object sender, EventArgs e) {
            if (rbHorizontalCone.Checked && ActiveChart != null) {
                ActiveChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlConeBarClustered;
            }
        }
    }
}
