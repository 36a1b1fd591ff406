namespace SalesChart
{
    using Microsoft.Office.Tools.Ribbon;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class ThisRibbonCollection : RibbonReadOnlyCollection {
        
        internal SalesRibbon SalesRibbon {
            get {
                return this.GetRibbon<SalesRibbon>();
            }
        }
    }
}
