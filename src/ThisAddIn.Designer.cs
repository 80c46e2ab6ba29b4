namespace DrareZa
{
    using System.Collections.Generic;
    using Microsoft.Office.Tools.Outlook;

    /// <summary>The half of the add-in class that Visual Studio generates for a VSTO add-in.</summary>
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {
        internal Microsoft.Office.Interop.Outlook.Application Application;

        public ThisAddIn(Microsoft.Office.Tools.Outlook.Factory factory, System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.Application = this.GetHostItem<Microsoft.Office.Interop.Outlook.Application>(typeof(Microsoft.Office.Interop.Outlook.Application), "Application");
            Globals.ThisAddIn = this;
        }

        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        internal IList<IFormRegion> GetFormRegions()
        {
            return new List<IFormRegion>();
        }

        internal FormRegionCollectionBase GetFormRegions(object windowOrInspector, System.Type type)
        {
            return (FormRegionCollectionBase)System.Activator.CreateInstance(type, GetFormRegions());
        }
    }
}
