/*
 * Row record for one displayed CAN frame. The capitalized properties read and write the same
 * public fields, so either route changes one stored value. brs, len_s_kn and z_id_dec have no
 * property wrappers.
 */
using System;

namespace Usb_can.entity
{
    //一些数据的结构体
    public class Data_show
    {
        public UInt64 id;
        public string time_s;
        public string chl;
        public string z_id;
        public string z_type;
        public string z_stype;
        public string can_type;
        public string direction;
        public int len;
        public string data_str;
        public Byte brs;
        public int len_s_kn;
        public UInt32 z_id_dec;
        public UInt64 Id { set { id = value; } get => id; }
        public string Time_s { set { time_s = value; } get => time_s; }
        public string Chl { set { chl = value; } get => chl; }
        public string Z_id { set { z_id = value; } get => z_id; }
        public string Z_type { set { z_type = value; } get => z_type; }
        public string Z_stype { set { z_stype = value; } get => z_stype; }
        public string Can_type { set { can_type = value; } get => can_type; }
        public string Direction { set { direction = value; } get => direction; }
        public int Len { set { len = value; } get => len; }
        public string Data_str { set { data_str = value; } get => data_str; }
        public Data_show() { }
        /// <summary>
        /// The 32-bit id widens into the 64-bit field; every other field keeps its default of null
        /// or 0.
        /// </summary>
        public Data_show(UInt32 _id, string _time_s, string _chl)
        {
            id = _id;
            time_s = _time_s;
            chl = _chl;
        }
    }
}
