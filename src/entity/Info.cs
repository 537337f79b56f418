/*
 * Message record holding a display color, text, and a completion flag that starts false.
 */
using System.Drawing;

namespace Usb_can.entity
{
    //提示信息
    public class Info
    {
        public Color color;
        public string txt_tm = "";
        public bool iscomplete = false;
    }
}
