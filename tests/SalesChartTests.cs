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

        private SalesInfo Info => (SalesInfo)Globals.ThisAddIn.SalesInfoPane.Control;

        public void Dispose() {
            host.Dispose();
        }

        [Fact]
        public void StartupAddsHiddenPaneHoldingSalesInfo() {
            Assert.IsType<SalesInfo>(Globals.ThisAddIn.SalesInfoPane.Control);
            Assert.False(Globals.ThisAddIn.SalesInfoPane.Visible);
        }

        [Fact]
        public void ViewButtonShowsThenHidesPane() {
            Globals.Ribbons.SalesRibbon.btnShowSalesInfo.PerformClick();
            Assert.True(Globals.ThisAddIn.SalesInfoPane.Visible);
            Globals.Ribbons.SalesRibbon.btnShowSalesInfo.PerformClick();
            Assert.False(Globals.ThisAddIn.SalesInfoPane.Visible);
        }

        [Fact]
        public void ChartTypeBeforeQueryChangesNothing() {
            foreach (RadioButton button in Info.GroupBox1.Controls.OfType<RadioButton>()) button.Checked = true;
            Assert.Null(host.Excel.ActiveWindow.ActiveChart);
        }
    }
}
