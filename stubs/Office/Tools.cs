// Stand-in for the Office tools runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon): how it loads an
// add-in, holds its task panes and ribbons, and raises their events, with the members the add-in and the host call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools {
    public abstract class AddIn {
        public event EventHandler Startup;
        public event EventHandler Shutdown;
        public List<CustomTaskPane> TaskPanes { get; } = new List<CustomTaskPane>();
        public List<OfficeRibbon> Ribbons { get; } = new List<OfficeRibbon>();

        /// <summary>
        /// Loads the add-in as the runtime does: hands in the host's application, runs the add-in's own
        /// initialisation and startup, then creates the ribbons of its assembly and raises their Load.
        /// </summary>
        public static AddIn Load(Type addInType, object application) {
            var addIn = (AddIn)Activator.CreateInstance(addInType);
            addIn.Initialize(application);
            addIn.FinishInitialization();
            foreach (Type type in addInType.Assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(OfficeRibbon)))) {
                var ribbon = (OfficeRibbon)Activator.CreateInstance(type);
                addIn.Ribbons.Add(ribbon);
                ribbon.OnLoad();
            }
            return addIn;
        }

        public void Unload() {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected abstract void Initialize(object application);
        protected abstract void FinishInitialization();

        protected void OnStartup() {
            Startup?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CustomTaskPaneCollection {
        private readonly AddIn addIn;

        public CustomTaskPaneCollection(AddIn addIn) {
            this.addIn = addIn;
        }

        public CustomTaskPane Add(UserControl control, string title) {
            var pane = new CustomTaskPane(control, title);
            addIn.TaskPanes.Add(pane);
            return pane;
        }
    }

    /// <summary>A pane holding one control; hidden until the add-in shows it, as in Office.</summary>
    public class CustomTaskPane {
        private bool visible;
        public UserControl Control { get; }
        public string Title { get; }
        public event EventHandler VisibleChanged;

        internal CustomTaskPane(UserControl control, string title) {
            Control = control;
            Title = title;
        }

        public bool Visible {
            get { return visible; }
            set {
                if (visible == value) return;
                visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon {
    public class RibbonUIEventArgs : EventArgs { }
    public class RibbonControlEventArgs : EventArgs { }
    public enum RibbonControlIdType { Custom, Office }

    public class RibbonControlId {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public abstract class RibbonComponent : Component {
        public string Name { get; set; }
        /// <summary>
        /// These do nothing in this stub, while the runtime suspends and then reapplies the layout
        /// of a ribbon's controls.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class OfficeRibbon : RibbonComponent {
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event EventHandler<RibbonUIEventArgs> Load;

        internal void OnLoad() {
            Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    public class RibbonTab : RibbonComponent {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public string Label { get; set; }
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent {
        public string Label { get; set; }
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public abstract class RibbonControl : RibbonComponent { }

    public class RibbonButton : RibbonControl {
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public string Label { get; set; }
        public string ScreenTip { get; set; }
        public bool ShowImage { get; set; }
        public event EventHandler<RibbonControlEventArgs> Click;

        public void PerformClick() {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    /// <summary>The ribbons that the runtime created for one add-in.</summary>
    public class RibbonReadOnlyCollection {
        private readonly AddIn addIn;

        protected RibbonReadOnlyCollection(AddIn addIn) {
            this.addIn = addIn;
        }

        public T GetRibbon<T>() where T : OfficeRibbon {
            return addIn.Ribbons.OfType<T>().FirstOrDefault();
        }
    }
}
