/*
 * A ComboBox that ignores mouse-wheel messages and, after each normal paint, draws a one-pixel
 * border and a vertical line beside the drop-down button in BorderColor. Setting BorderColor
 * repaints the control so the new colour shows at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Usb_can.Component
{
    /// <summary>
    /// 扁平化的ComboBox。
    /// </summary>
    public class FlatCombox : ComboBox
    {
        /// <summary>
        /// Width of the drop-down button, taken from the system scroll-bar arrow width; it sets
        /// where the separator line is drawn.
        /// </summary>
        private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
        private Color borderColor = Color.DimGray;
        private const int WM_PAINT = 0xF;
        /// <summary>
        /// ComboBox边框的颜色。
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }


        protected override void WndProc(ref Message m)
        {
            //屏蔽鼠标滚轮消息
            if (m.Msg == 0x020A)//WM_MOUSEWHEEL
            {
                // Returning without calling base drops the wheel message entirely, so it never
                // reaches the default handling.
                return;
            }
            // The base paint runs first so the border drawn below lands on top of the standard
            // drawing.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT
                    && this.DropDownStyle != ComboBoxStyle.Simple)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    using (Pen p = new Pen(BorderColor))
                    {
                        g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                        // Popup style moves the line one pixel left: with Width 120 and
                        // buttonWidth 17 it is drawn at x=102 instead of 103.
                        int offset = FlatStyle == FlatStyle.Popup ? 1 : 0;
                        g.DrawLine(p, this.Width - this.buttonWidth - offset, 0,
                                this.Width - this.buttonWidth - offset, this.Height);
                    }
                }
            }
        }
    }

}
