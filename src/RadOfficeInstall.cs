using System;
using Telerik.WinControls.UI;

namespace DrareZa
{
    /// <summary>
    /// Told to the user when the selected mail has no reply, reply-all or forward action in this
    /// Outlook.
    /// </summary>
    public partial class RadOfficeInstall : RadForm
    {
        public RadOfficeInstall()
        {
            InitializeComponent();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
