// Stand-in for the NuGet package FontAwesome.Sharp, which no registry here serves: the button and
// the enum members that the designers set. The icon font is not rendered (a renderer is not
// rebuilt): the button shows its text and its Click works.
using System.Drawing;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum IconChar { Plus, Pen, PencilAlt, Trash, FileExport }

    public enum FlipOrientation { Normal }

    public class IconToolStripButton : ToolStripButton
    {
        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; }
        public int IconSize { get; set; }
        public FlipOrientation Flip { get; set; }
        public double Rotation { get; set; }
    }
}
