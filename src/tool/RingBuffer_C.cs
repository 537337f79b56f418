/*
 * Holds the capacity and the read and write indexes of a byte ring that outside code fills and
 * drains; this class only measures and resets it.
 */
using System;

namespace Usb_can.tool
{
    /// <summary>
    /// 字节环形队列。接收线程直接读写 _buffer、_nHead、_nTail，
    /// 一个槽位始终留空，head==tail 表示队列为空。
    /// </summary>
    public class RingBuffer_C
    {
        public readonly byte[] _buffer;
        public readonly int _nSize;
        public volatile int _nHead; //下一次读出的索引
        public volatile int _nTail; //下一次写入的索引
        public int Count
        {
            get
            {
                // Each volatile index is read once, so the compare and the subtraction use the
                // same pair.
                int head = _nHead;
                int tail = _nTail;
                // When tail has wrapped behind head: with size 8, head 6 and tail 2, the count is
                // 2+8-6 = 4.
                if (tail == head) return 0;
                else return tail > head ? tail - head : (tail + _nSize) - head;
            }
        }

        public RingBuffer_C(int nMaxLen)
        {
            _nSize = nMaxLen;
            _nTail = 0;
            _nHead = 0;
            _buffer = new byte[nMaxLen];
        }

        // 队列剩余空间大小
        public int get_queue_left_size()
        {
            return _nSize - Count;
        }

        // 清空队列
        public void Clear()
        {
            _nTail = 0;
            _nHead = 0;
        }
    }
}
