// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Core): the ribbon
// designer's classes and the add-in base that a host loads. Own code, written from DrareZa's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType { Custom, Office }
    public class RibbonControlId { public RibbonControlIdType ControlIdType { get; set; } }

    public class RibbonControlEventArgs : EventArgs { }
    public class RibbonUIEventArgs : EventArgs { }
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Visible { get; set; } = true;
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonSeparator : RibbonComponent { }
    public class RibbonLabel : RibbonComponent { }

    public class RibbonButton : RibbonComponent
    {
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;
        /// <summary>What a click on the button in the host's ribbon does.</summary>
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonComponent> Items { get; } = new List<RibbonComponent>();
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonSeparator CreateRibbonSeparator() => new RibbonSeparator();
        public RibbonLabel CreateRibbonLabel() => new RibbonLabel();
    }

    public class RibbonBase : RibbonComponent
    {
        protected RibbonBase(RibbonFactory factory) { Factory = factory; factory.Ribbons.Add(this); }
        public RibbonFactory Factory { get; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public string RibbonType { get; set; }
        public event RibbonUIEventHandler Load;
        internal void OnLoad() => Load?.Invoke(this, new RibbonUIEventArgs());
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;
        protected RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }
        protected T GetRibbon<T>() where T : RibbonBase => factory.Ribbons.OfType<T>().FirstOrDefault();
        /// <summary>
        /// The context is ignored and this same collection comes back for every window, where VSTO
        /// gives the ribbons of the window passed.
        /// </summary>
        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase => (T)this;
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public interface IFormRegion { }

    public class FormRegionCollectionBase : System.Collections.ObjectModel.ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list) { }
    }

    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();
        public RibbonFactory GetRibbonFactory() => ribbonFactory;
    }

    /// <summary>The base of an Outlook add-in; Load does what VSTO does when Outlook starts it.</summary>
    public abstract class OutlookAddInBase : Component
    {
        private readonly Factory factory;
        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier) { this.factory = factory; }
        public event EventHandler Startup;
        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// GetHostItem builds a new instance of type here, ignoring name; in VSTO it returns the
        /// host's own object, such as the running Outlook Application.
        /// </summary>
        protected T GetHostItem<T>(Type type, string name) => (T)Activator.CreateInstance(type);

        /// <summary>Initializes and starts the add-in, then creates and loads every ribbon class of its assembly.</summary>
        public IList<RibbonBase> Load()
        {
            Initialize();
            FinishInitialization();
            foreach (Type type in GetType().Assembly.GetTypes().Where(t => typeof(RibbonBase).IsAssignableFrom(t) && !t.IsAbstract))
                Activator.CreateInstance(type, true);
            var ribbons = factory.GetRibbonFactory().Ribbons;
            ribbons.ForEach(r => r.OnLoad());
            return ribbons;
        }
    }
}
