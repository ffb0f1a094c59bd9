// Stands in for the CSkin skin library: SkinPictureBox, a plain PictureBox.
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// PictureBox of the skin library.
    /// </summary>
    public class SkinPictureBox : PictureBox
    {
    }
}
