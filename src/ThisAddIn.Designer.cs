namespace SalesChart {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddIn {

        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;

        internal Microsoft.Office.Interop.Excel.Application Application;

        /// <summary>The runtime hands in the host's application before the add-in starts.</summary>
        protected override void Initialize(object application) {
            this.Application = (Microsoft.Office.Interop.Excel.Application)application;
            this.CustomTaskPanes = new Microsoft.Office.Tools.CustomTaskPaneCollection(this);
            Globals.ThisAddIn = this;
        }

        protected override void FinishInitialization() {
            this.InternalStartup();
            this.OnStartup();
        }
    }

    internal sealed partial class ThisRibbonCollection {

        internal ThisRibbonCollection(Microsoft.Office.Tools.AddIn addIn) : base(addIn) {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    internal sealed partial class Globals {

        private Globals() {
        }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static ThisRibbonCollection Ribbons {
            get {
                return new ThisRibbonCollection(ThisAddIn);
            }
        }
    }
}
