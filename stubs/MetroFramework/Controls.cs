// Stand-in for MetroFramework's controls, which no registry serves: each is the matching Windows
// Forms control with the members that the project's forms set.
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    public class MetroLink : LinkLabel
    {
        public bool UseStyleColors { get; set; }
    }

    public class MetroLabel : Label
    {
    }

    /// <summary>
    /// Paints itself in a solid style colour, so white text on it stays readable.
    /// </summary>
    public class MetroButton : Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.FromArgb(0, 120, 215));
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class MetroTextBox : TextBox
    {
        public MetroFontSize FontSize { get; set; }

        public bool UseStyleColors { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}
