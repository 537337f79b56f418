/*
 * Holds a frame byte buffer sized to the queue's maximum frame length, the count of used bytes,
 * and two Data_show references.
 */
using System;
using Usb_can.can_py;
using System.Windows.Forms;

namespace Usb_can.entity
{
    public class SendData
    {
        public Data_show data_show_rev;
        public Data_show data_show;
        public byte[] frame = new byte[UtilParam.CAN_QUEUE_FRAM_LEN_MAX];
        public UInt32 len = 0;

    }
}
