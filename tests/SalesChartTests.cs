/*
 * Tests drive the sales chart add-in through its ribbon button and task pane inside a host window.
 * They check the pane's visibility, the table and number formats a query writes to the sheet, and
 * the chart type each radio button sets. xUnit builds a new class instance for each test, so every
 * test gets its own host from the field initializer, and Dispose closes it. Query shows the host,
 * opens the pane and clicks the query button, then returns the first worksheet for the table and
 * chart checks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ExcelHost;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace SalesChart.Tests {
    /// <summary>Each test loads the add-in into a new host window, as the host stand-in does.</summary>
    public class SalesChartTests : IDisposable {
        private readonly HostWindow host = new HostWindow(typeof(ThisAddIn));

        /// <summary>
        /// Read afresh on each use by casting the pane's control, so it always reflects the add-in
        /// loaded by the current host.
        /// </summary>
        private SalesInfo Info => (SalesInfo)Globals.ThisAddIn.SalesInfoPane.Control;

        public void Dispose() {
            host.Dispose();
        }

        [Fact]
        public void StartupAddsHiddenPaneHoldingSalesInfo() {
            Assert.IsType<SalesInfo>(Globals.ThisAddIn.SalesInfoPane.Control);
            // The pane is created at startup but stays hidden until the ribbon button is clicked.
            Assert.False(Globals.ThisAddIn.SalesInfoPane.Visible);
        }

        [Fact]
        public void ViewButtonShowsThenHidesPane() {
            // The same button toggles visibility: the first click shows the pane and the second
            // hides it.
            Globals.Ribbons.SalesRibbon.btnShowSalesInfo.PerformClick();
            Assert.True(Globals.ThisAddIn.SalesInfoPane.Visible);
            Globals.Ribbons.SalesRibbon.btnShowSalesInfo.PerformClick();
            Assert.False(Globals.ThisAddIn.SalesInfoPane.Visible);
        }

        [Fact]
        public void ChartTypeBeforeQueryChangesNothing() {
            // Checks every radio button in GroupBox1 before any query has run; with no data yet,
            // no active chart may appear.
            foreach (RadioButton button in Info.GroupBox1.Controls.OfType<RadioButton>()) button.Checked = true;
            Assert.Null(host.Excel.ActiveWindow.ActiveChart);
        }

        /// <summary>Shows the pane and clicks 查詢, as a user does, on tests/sales.sql served by the SQL Server stand-in.</summary>
        private Excel.Worksheet Query() {
            host.Show();
            Globals.Ribbons.SalesRibbon.btnShowSalesInfo.PerformClick();
            Info.btnQuery.PerformClick();
            // Excel interop collections are 1-based, so index 1 is the first worksheet.
            return (Excel.Worksheet)host.Excel.ActiveWorkbook.Worksheets[1];
        }

        [Fact]
        public void QueryFillsSheetWithTableAndChart() {
            Excel.Worksheet sheet = Query();
            Assert.Equal("Category Sales", sheet.get_Range("A1", null).get_Value(null));
            Assert.Equal("CategoryName", sheet.get_Range("B3", null).get_Value(null));
            Assert.Equal("CategorySales", sheet.get_Range("C3", null).get_Value(null));
            string[] names = { "Tea", "Salt", "Cake", "Milk", "Rice", "Beef", "Kale", "Fish" };
            // Rows 4 to 11 are the eight data rows under the header in row 3; names[row - 4] maps
            // row 4 to index 0, "Tea".
            for (int row = 4; row <= 11; row++) {
                Assert.Equal(names[row - 4], sheet.get_Range("B" + row, null).get_Value(null));
                Assert.Equal("$#,##0.00", sheet.get_Range("C" + row, null).NumberFormat);
            }
            Assert.Equal("200.5000", sheet.get_Range("C5", null).get_Value(null));
            // The table spans the header row 3 plus eight data rows across columns B and C.
            Assert.Equal("B3:C11", sheet.ListObjects["表格1"].Range.Address);
            Assert.Equal("TableStyleMedium4", sheet.ListObjects["表格1"].TableStyle);
            Excel.Chart chart = host.Excel.ActiveWindow.ActiveChart;
            Assert.Equal(Excel.XlChartType.xl3DColumn, chart.ChartType);
            Assert.Equal("B3:C11", chart.SourceData.Address);
            // After a query, the vertical bar button is checked, matching the xl3DColumn chart.
            Assert.True(Info.rbVerticalBar.Checked);
            // A second 查詢 keeps the table and runs on to a new chart.
            Info.btnQuery.PerformClick();
            Assert.Equal("TableStyleMedium4", sheet.ListObjects["表格1"].TableStyle);
            // NotSame requires that a different chart object is active after the second query.
            Assert.NotSame(chart, host.Excel.ActiveWindow.ActiveChart);
        }

        [Fact]
        public void ChartTypeButtonsSetActiveChartType() {
            Query();
            var types = new (RadioButton, Excel.XlChartType)[] {
                (Info.rbHorizontalBar, Excel.XlChartType.xl3DBarClustered),
                (Info.rbCircle, Excel.XlChartType.xl3DPieExploded),
                (Info.rbCylinder, Excel.XlChartType.xlCylinderColClustered),
                (Info.rbCone, Excel.XlChartType.xlConeColClustered),
                (Info.rbHorizontalCylinder, Excel.XlChartType.xlCylinderBarClustered),
                (Info.rbHorizontalCone, Excel.XlChartType.xlConeBarClustered),
                (Info.rbVerticalBar, Excel.XlChartType.xl3DColumn),
            };
            // rbVerticalBar is already checked after the query and comes last in the list. Setting
            // Checked to its current value raises no CheckedChanged, so listing it first would
            // change nothing.
            foreach (var (button, type) in types) {
                button.Checked = true;
                Assert.Equal(type, host.Excel.ActiveWindow.ActiveChart.ChartType);
            }
        }
    }
}
