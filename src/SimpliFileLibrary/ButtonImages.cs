using System.Drawing;
using System.Windows.Forms;

namespace SimpliFileLibrary
{
    /// <summary>
    /// Makes a PictureBox an image button as on the main window: image first of the list is its
    /// look, first + 1 while pressed and first + 2 while the mouse is over it.
    /// </summary>
    public class ButtonImages
    {
        public static void attach(PictureBox button, ImageList images, int first)
        {
            button.BackColor = Color.FromArgb(0xd5, 0xd5, 0xc1);
            button.Size = images.ImageSize;
            button.Image = images.Images[first];
            button.Cursor = Cursors.Hand;
            button.MouseLeave += delegate { button.Image = images.Images[first]; };
            button.MouseDown += delegate { button.Image = images.Images[first + 1]; };
            button.MouseEnter += delegate { button.Image = images.Images[first + 2]; };
            button.MouseUp += delegate { button.Image = images.Images[first + 2]; };
        }
    }
}
