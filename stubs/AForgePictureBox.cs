/*
 * Stand-in for AForge.Controls.PictureBox (outside code that no registry serves here): a plain
 * WinForms PictureBox.
 */
namespace AForge.Controls
{
    public class PictureBox : System.Windows.Forms.PictureBox
    {
    }
}
