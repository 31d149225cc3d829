/*
 * Keeps the label and picture box of one game-mode tile: the constructor stores only the text and
 * picture arguments, and ImageBox returns that picture.
 */
using System.Windows.Forms;

namespace DeviceManage
{
    /// <summary>
    /// 游戏模式页上的一个图块：外框面板、名称文字和图片；其余三个参数各页都传 null
    /// </summary>
    public class ColorObj
    {
        public Label tbTextShows;
        public PictureBox pbModulePicture;

        public ColorObj(object value, PanelEx panel, Label text, PictureBox picture, object tag1, object tag2, object tag3)
        {
            tbTextShows = text;
            pbModulePicture = picture;
        }

        public PictureBox ImageBox()
        {
            return pbModulePicture;
        }
    }
}
