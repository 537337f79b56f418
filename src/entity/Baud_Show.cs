/*
 * Display row for one baud setting: the timing values held as text, plus a status kept both as
 * text and as an int.
 */
namespace Usb_can.entity
{
    //波特率
    public class Baud_Show
    {
        public string baud;
        public string status;
        public int status_i;
        public string brp;
        public string tseg1;
        public string tseg2;
        public string sjw;
    }
}
