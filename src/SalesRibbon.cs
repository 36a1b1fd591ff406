/*
 * Adds a ribbon group whose large button shows or hides the add-in's sales pane on each click.
 */
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace SalesChart {
    public partial class SalesRibbon : OfficeRibbon {
        public SalesRibbon() {
            InitializeComponent();
        }

        private void SalesRibbon_Load(object sender, RibbonUIEventArgs e) {

        }

        private void btnShowSalesInfo_Click(object sender, RibbonControlEventArgs e) {
            Globals.ThisAddIn.SalesInfoPane.Visible = !Globals.ThisAddIn.SalesInfoPane.Visible;
        }
    }
}
