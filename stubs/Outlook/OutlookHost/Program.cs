// OutlookHost, standing in for Outlook and the VSTO runtime: it starts the add-in in an
// AppDomain whose configuration is the add-in's DrareZa.dll.config, as VSTO does, and shows the
// Outlook window.  Usage: OutlookHost.exe <path of DrareZa.dll> <folder of .eml mails>
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace OutlookHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: OutlookHost.exe <path of DrareZa.dll> <folder of .eml mails>");
                return 2;
            }
            string addInPath = Path.GetFullPath(args[0]);
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(addInPath), ConfigurationFile = addInPath + ".config" };
                AppDomain domain = AppDomain.CreateDomain("AddIn", null, setup);
                return domain.ExecuteAssembly(Assembly.GetExecutingAssembly().Location, args);
            }
            Application.EnableVisualStyles();
            Application.Run(new HostWindow(Assembly.LoadFrom(addInPath), args[1]));
            return 0;
        }
    }
}
