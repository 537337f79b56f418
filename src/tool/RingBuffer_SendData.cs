/*
 * A fixed-size circular queue of SendData. _nHead is the next index to read and _nTail the next
 * index to write. Equal indices mean empty, so at most nMaxLen-1 items are held. When the queue is
 * full, Enqueue overwrites the oldest item. Ringq_Push and Ringq_Poll work on index copies passed
 * in by the caller and leave the stored indices alone. The index lookups turn a position counted
 * from the head into an array slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Usb_can.entity;

namespace Usb_can.tool
{
    public class RingBuffer_SendData
    {
        public readonly SendData[] _buffer;
        public readonly int _nSize;
        public int _nHead; //下一次写入的索引
        public int _nTail; //当前最后一个数据的索引
        public int Count
        {
            get
            {
                // When the queue has wrapped, the size is added back: with size 8, head 6 and tail
                // 2 the count is 2+8-6=4.
                if (_nTail == _nHead) return 0;
                else return _nTail > _nHead ? _nTail - _nHead : (_nTail + _nSize) - _nHead;
            }
        }
        public int HeadIndex
        {
            get
            {
                return _nHead;
            }
        }
        public int TailIndex
        {
            get
            {
                return _nTail;
            }
        }

        public RingBuffer_SendData(int nMaxLen)
        {
            _nSize = nMaxLen;
            _nTail = 0;
            _nHead = 0;
            _buffer = new SendData[nMaxLen];
        }

        // 队列剩余空间大小
        public int get_queue_left_size()
        {
            // This is _nSize minus the used count, so an empty queue reports all _nSize slots.
            return _nSize - ((_nTail - _nHead + _nSize) % _nSize);
        }
        // 队列已使用空间大小
        public int get_queue_used_size()
        {
            return (_nTail - _nHead + _nSize) % _nSize;
        }

        // 入队操作
        public void Ringq_Push(SendData nData, ref int tail_temp)
        {
            // There is no full check, and _nTail is not changed. The caller keeps the advanced
            // index.
            _buffer[tail_temp] = nData;
            tail_temp = (tail_temp + 1) % _nSize;
        }
        //出队操作
        public SendData Ringq_Poll(ref int head_temp)
        {
            // The slot is read without an empty check, and _nHead is not changed. The caller keeps
            // the advanced index.
            SendData temp_ = _buffer[head_temp];
            head_temp = (head_temp + 1) % _nSize;
            return temp_;
        }

        // 向队列添加数据 , 如果队列已满，则新数据覆盖队列头部的值
        public void Enqueue(SendData nData)
        {
            _buffer[_nTail] = nData;
            _nTail = (_nTail + 1) % _nSize;
            // When tail catches up to head, head moves forward one slot. This drops the oldest
            // item and keeps equal indices meaning empty.
            if (_nTail == _nHead) _nHead = (_nHead + 1) % _nSize;// 队列已满
        }

        // 弹出一个数据
        public SendData Dequeue()
        {
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            SendData temp = _buffer[_nHead];
            _nHead = (_nHead + 1) % _nSize;
            return temp;
        }

        // 清空队列
        public void Clear()
        {
            // Only the indices are reset; the old references stay in the array.
            _nTail = 0;
            _nHead = 0;
        }

        // 查看队列头部，但不删除
        public SendData Peek()
        {
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            return _buffer[_nHead];
        }

        // 判断队列是否为空
        public bool IsEmpty()
        {
            if (_nTail == _nHead)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // 取队列最后一个数据
        public SendData Tail()
        {
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            // A tail of 0 means the last written slot wrapped to the end of the array.
            return _nTail == 0 ? _buffer[_nSize - 1] : _buffer[_nTail - 1];
        }

        // 根据索引取出数据
        /// <summary>
        /// 根据索引取出数据,nIndex是指第几次出队
        /// </summary>
        public SendData GetDataByIndex(int nDataIndex)
        {
            int nPos = GetPosByIndex(nDataIndex);
            return GetDataByPos(nPos);
        }
        public int GetPosByIndex(int nIndex)
        {
            if (nIndex >= _nSize) throw new InvalidOperationException("非法索引");
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            // The position is counted from the head and wrapped once: with size 8, head 6 and
            // index 3 it gives slot 1, which is valid only if tail is past 1.
            int pos = _nHead + nIndex;
            if (pos >= _nSize) pos -= _nSize;
            if (IsExistsThePos(pos)) return pos;
            else throw new InvalidOperationException("指定索引处超出范围");
        }

        // 根据队列中某个位置进行取值
        public SendData GetDataByPos(int nPos)
        {
            if (IsExistsThePos(nPos)) return _buffer[nPos];
            else throw new InvalidOperationException("指定索引超出范围");
        }

        // 判断当前队列是否存在指定位置的数据
        public bool IsExistsThePos(int nPos)
        {
            if (nPos >= _nSize || nPos < 0 || _nHead == _nTail) return false;
            // Without wrap the filled slots are [head, tail). With wrap they are [head, end) plus
            // [0, tail).
            if (_nTail > _nHead) return nPos >= _nHead && nPos < _nTail;
            else return (nPos < _nTail) || nPos >= _nHead ? true : false;
        }

        // 取当前全部数据
        public SendData[] GetAllData()
        {
            // An empty queue gives null, not an empty array.
            if (_nTail == _nHead) return null;
            lock (_buffer)
            {
                List<SendData> tmp = new List<SendData>();
                if (_nHead < _nTail)
                {
                    // Items are copied oldest first; a wrapped queue is copied in two runs.
                    for (int i = _nHead; i < _nTail; i++) tmp.Add(_buffer[i]);
                }
                else
                {
                    for (int i = _nHead; i < _nSize; i++) tmp.Add(_buffer[i]);
                    for (int i = 0; i < _nTail; i++) tmp.Add(_buffer[i]);
                }
                return tmp.ToArray();
            }
        }
    }
}
