// Stand-in for MetroFramework's MetroForm, which no registry serves: a plain Windows Forms form
// with the members that the project's forms set.
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public MetroBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// False keeps the window from being resized.
        /// </summary>
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}
