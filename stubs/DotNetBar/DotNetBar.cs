// Stand-in for the commercial DevComponents DotNetBar control library, which no package registry
// serves: only the members that Main, Message and Import use, drawn with plain Windows Forms.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Square
    }

    /// <summary>
    /// A form in the library's office look; here a plain form. Glass is a Windows frame effect.
    /// </summary>
    public class OfficeForm : Form
    {
        public bool EnableGlass { get; set; }
    }

    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border
        {
            get { return border; }
        }
    }
}

namespace DevComponents.DotNetBar.Validator
{
}
