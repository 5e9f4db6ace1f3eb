using System;

namespace Telvotia
{
    /// <summary>
    /// Tells the user that a newer version is out. FirstForm sets link before ShowDialog.
    /// </summary>
    public partial class UpdateForm : MetroFramework.Forms.MetroForm
    {
        public string link;

        public UpdateForm()
        {
            InitializeComponent();
        }

        private void metroLinkDownload_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(link);
        }
    }
}
