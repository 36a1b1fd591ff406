/*
 * Wires up the add-in's startup and shutdown handlers. On startup it adds a SalesInfo control as a
 * task pane and keeps that pane in SalesInfoPane.
 */
using System;
using Microsoft.Office.Tools;

namespace SalesChart {
    public partial class ThisAddIn {
        internal CustomTaskPane SalesInfoPane;

        private void ThisAddIn_Startup(object sender, System.EventArgs e) {
            // The pane starts hidden; the ribbon's 檢視 button shows it.
            SalesInfoPane = this.CustomTaskPanes.Add(new SalesInfo(), "銷售資訊");
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e) {
        }

        #region VSTO 產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InternalStartup() {
            // These handlers are attached here, before OnStartup raises Startup, so that the
            // startup handler runs.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
