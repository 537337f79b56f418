/*
 * Allocates an array of nMaxLen frame slots, all null.
 */
using System;

namespace Usb_can.tool
{
    /// <summary>
    /// 接收帧队列，每项为一帧的字节。Form1 只创建它。
    /// </summary>
    public class RingBuffer_list
    {
        private readonly byte[][] _buffer;

        public RingBuffer_list(int nMaxLen)
        {
            _buffer = new byte[nMaxLen][];
        }
    }
}
