namespace DrareZa
{
    public partial class ThisAddIn
    {
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // Reply All and Forward read the running Outlook from here.
            Global.OutlookApp = this.Application;
        }

        /// <summary>The running Outlook, whose explorer holds the mail that Reply answers.</summary>
        internal Microsoft.Office.Interop.Outlook.Application CurrentApplication()
        {
            return this.Application;
        }

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }
    }
}
