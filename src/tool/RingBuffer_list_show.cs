/*
 * A bounded Data_show queue for the display that rejects new items when full instead of
 * overwriting, with every index change under a lock on the array.
 */
using System;
using Usb_can.entity;

namespace Usb_can.tool
{
    /// <summary>
    /// 显示队列：接收线程和发送写入，界面定时器取出。一个槽位始终留空。
    /// </summary>
    public class RingBuffer_list_show
    {
        private readonly Data_show[] _buffer;
        private readonly int _nSize;
        private int _nHead; //下一次读出的索引
        private int _nTail; //下一次写入的索引

        public RingBuffer_list_show(int nMaxLen)
        {
            _nSize = nMaxLen;
            _buffer = new Data_show[nMaxLen];
        }

        // 入队，成功返回0，队列已满返回1
        public int EnQueue(Data_show nData)
        {
            lock (_buffer)
            {
                int tail = (_nTail + 1) % _nSize;
                // Full when the next tail would reach head, so capacity 4 holds at most 3 items; a
                // rejected item is not stored.
                if (tail == _nHead)
                {
                    return 1;
                }
                _buffer[_nTail] = nData;
                _nTail = tail;
                return 0;
            }
        }

        // 出队，队列为空返回null
        public Data_show DeQueue()
        {
            lock (_buffer)
            {
                if (_nTail == _nHead)
                {
                    return null;
                }
                Data_show temp = _buffer[_nHead];
                // Clearing the slot drops the queue's reference to the dequeued item.
                _buffer[_nHead] = null;
                _nHead = (_nHead + 1) % _nSize;
                return temp;
            }
        }

        // 队列中数据个数
        public int Num()
        {
            lock (_buffer)
            {
                // Adding _nSize keeps the difference non-negative: with size 4, head 3 and tail 1,
                // the result is (1-3+4)%4 = 2.
                return (_nTail - _nHead + _nSize) % _nSize;
            }
        }
    }
}
