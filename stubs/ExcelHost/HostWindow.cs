// Stand-in for Excel as the add-in's host: Excel can't be had, so this program does the host's part and no more.
// It makes the stand-in Excel application, loads the add-in as the Office tools runtime does, and shows one window:
// each ribbon group as a strip of its buttons, and each task pane's control docked at the right while it is visible.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;

namespace ExcelHost {
    public class HostWindow : Form {
        public readonly Microsoft.Office.Interop.Excel.Application Excel = new Microsoft.Office.Interop.Excel.Application();
        public readonly AddIn AddIn;

        public HostWindow(Type addInType) {
            Text = "Excel";
            Size = new Size(640, 520);
            AddIn = AddIn.Load(addInType, Excel);
            foreach (CustomTaskPane pane in AddIn.TaskPanes) {
                var panel = new Panel { Dock = DockStyle.Right, Width = pane.Control.Width, Visible = pane.Visible };
                pane.Control.Dock = DockStyle.Fill;
                panel.Controls.Add(pane.Control);
                panel.Controls.Add(new Label { Text = pane.Title, Dock = DockStyle.Top });
                pane.VisibleChanged += (sender, e) => panel.Visible = pane.Visible;
                Controls.Add(panel);
            }
            var tips = new ToolTip();
            foreach (OfficeRibbon ribbon in AddIn.Ribbons)
                foreach (RibbonTab tab in ribbon.Tabs)
                    foreach (RibbonGroup group in tab.Groups) {
                        var strip = new GroupBox { Text = tab.Label + " | " + group.Label, Dock = DockStyle.Top, Height = 90 };
                        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
                        foreach (RibbonButton item in group.Items) {
                            var button = new Button { Text = item.Label, Image = item.ShowImage ? item.Image : null, AutoSize = true };
                            button.TextImageRelation = TextImageRelation.ImageAboveText;
                            tips.SetToolTip(button, item.ScreenTip);
                            button.Click += (sender, e) => item.PerformClick();
                            buttons.Controls.Add(button);
                        }
                        strip.Controls.Add(buttons);
                        Controls.Add(strip);
                    }
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            AddIn.Unload();
            base.OnFormClosed(e);
        }

        [STAThread]
        public static void Main() {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new HostWindow(typeof(SalesChart.ThisAddIn)));
        }
    }
}
