/*
 * A bounded Data_show queue where enqueue never fails; one lock on the array guards every index
 * change, so several threads may write while one drains.
 */
using System;
using Usb_can.entity;

namespace Usb_can.tool
{
    /// <summary>
    /// 实时保存队列：接收线程和发送写入，write_data_t 取出写入CSV。
    /// 队列已满时新数据覆盖最旧的数据。
    /// </summary>
    public class RingBuffer_C_list
    {
        private readonly Data_show[] _buffer;
        private readonly int _nSize;
        private int _nHead; //下一次读出的索引
        private int _nTail; //下一次写入的索引

        public RingBuffer_C_list(int nMaxLen)
        {
            _nSize = nMaxLen;
            _buffer = new Data_show[nMaxLen];
        }

        // 向队列添加数据 , 如果队列已满，则新数据覆盖队列头部的值
        public void Enqueue(Data_show nData)
        {
            lock (_buffer)
            {
                _buffer[_nTail] = nData;
                _nTail = (_nTail + 1) % _nSize;
                // When tail catches head, advancing head discards the oldest item, so n slots hold
                // at most n-1: with capacity 4, five enqueues leave the last 3.
                if (_nTail == _nHead) _nHead = (_nHead + 1) % _nSize;// 队列已满
            }
        }

        // 弹出一个数据
        public Data_show Dequeue()
        {
            lock (_buffer)
            {
                // An empty queue throws here, whereas RingBuffer_list_show returns null.
                if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
                Data_show temp = _buffer[_nHead];
                _buffer[_nHead] = null;
                _nHead = (_nHead + 1) % _nSize;
                return temp;
            }
        }

        // 判断队列是否为空
        public bool IsEmpty()
        {
            lock (_buffer)
            {
                return _nTail == _nHead;
            }
        }
    }
}
