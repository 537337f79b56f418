/*
 * Defines the binary layout of an adapter's configuration: per-channel CAN settings (header bytes,
 * bit timing, acceptance filters), device identity fields and four channel blocks. Each Serialize
 * writes its fields in declaration order through a BinaryWriter, and parent classes splice in
 * their children's byte arrays, so DEV.Serialize emits the identity fields and then can0 to can3.
 * DEV.Desserialize walks the same order byte by byte into a new DEV, rebuilding multi-byte
 * integers low byte first. baud and can0 to can3 must be assigned before serializing, since no
 * constructor creates them, and the mutable UtilParam.FILTER_NUM sets the filter count on both
 * sides.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Usb_can.can_py
{
    /// <summary>
    /// Settings for one CAN channel; Serialize yields 4 header bytes, 12 baud bytes and 8 bytes per
    /// filter, so 48 bytes when FILTER_NUM is 4.
    /// </summary>
    [Serializable()]
    public class CAN
    {
        /// <summary>
        /// 0x55:仅CAN2.0  其他：CANFD和CAN2.0
        /// </summary>
        public byte cantype_filter;//CAN类型和滤波器
        /// <summary>
        /// 各使能标志 enable en_timing en_filter
        /// </summary>
        public byte enable_flag_no = 0;
        /// <summary>
        /// Reserved bytes that pad the channel header to 4 bytes ahead of the baud block;
        /// Desserialize reads them back unchanged.
        /// </summary>
        public byte resv2 = 0;
        public byte resv3 = 0;
        /// <summary>
        /// 波特率
        /// </summary>
        public CAN_BAUD baud;
        /// <summary>
        /// Sized from UtilParam.FILTER_NUM when the object is built; changing FILTER_NUM later does
        /// not resize this array, while Serialize loops to the current FILTER_NUM.
        /// </summary>
        public CAN_filter[] filter = new CAN_filter[UtilParam.FILTER_NUM];
        /// <summary>
        /// Fills every filter slot so Serialize never meets a null filter; baud stays null here and
        /// must be assigned before Serialize is called.
        /// </summary>
        public CAN()
        {
            for (int i = 0; i < UtilParam.FILTER_NUM; i++)
            {
                filter[i] = new CAN_filter();
            }
        }
        public byte[] Serialize()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(m))
                {
                    writer.Write(cantype_filter);
                    writer.Write(enable_flag_no);
                    writer.Write(resv2);
                    writer.Write(resv3);

                    // BinaryWriter.Write(byte[]) adds no length prefix, so the 12 baud bytes
                    // follow the 4 header bytes directly.
                    writer.Write(baud.Serialize());

                    // Loops to FILTER_NUM rather than filter.Length, so the array must hold at
                    // least FILTER_NUM entries or indexing throws.
                    for (int i = 0; i < UtilParam.FILTER_NUM; i++)
                    {
                        writer.Write(filter[i].Serialize());
                    }
                    // ToArray returns only the bytes written, not the stream's spare capacity.
                    return m.ToArray();
                }
            }
        }
    }
    /// <summary>
    /// Bit timing for the arbitration and data phases; Serialize yields 12 bytes: the eight
    /// single-byte fields at offsets 0 to 7 in field order, then arbit_BRP and data_BRP as 2-byte
    /// values.
    /// </summary>
    [Serializable()]
    public class CAN_BAUD
    {
        /// <summary>
        /// 波特率自适应相关
        /// </summary>
        public byte self_flag;
        /// <summary>
        /// 0：波特率中1Mbps是主路数据1m_25m是主路指定波特率
        /// </summary>
        public byte arbit_data;
        /// <summary>
        /// 传的是arbit_sjw-1
        /// </summary>
        public byte arbit_SJW;
        /// <summary>
        /// Written as a raw byte at offset 3 of the baud block, between arbit_SJW and arbit_TSEG2.
        /// </summary>
        public byte arbit_TSEG1;
        /// <summary>
        /// 传的是arbit_tseg2-1
        /// </summary>
        public byte arbit_TSEG2;
        /// <summary>
        /// The data-phase timing bytes take offsets 5 to 7 of the baud block, right after
        /// arbit_TSEG2.
        /// </summary>
        public byte data_SJW;
        public byte data_TSEG1;
        public byte data_TSEG2;
        /// <summary>
        /// 传的主路BRP can_usb360固件内部会-1
        /// </summary>
        public short arbit_BRP;
        /// <summary>
        /// Takes offsets 10 and 11; Desserialize casts the decoded 16-bit value to short, so the
        /// bytes FF FF come back as -1.
        /// </summary>
        public short data_BRP;

        public byte[] Serialize()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(m))
                {
                    writer.Write(self_flag);
                    writer.Write(arbit_data);
                    writer.Write(arbit_SJW);
                    writer.Write(arbit_TSEG1);
                    writer.Write(arbit_TSEG2);
                    writer.Write(data_SJW);
                    writer.Write(data_TSEG1);
                    writer.Write(data_TSEG2);
                    // BinaryWriter writes a short low byte first on every platform, e.g. arbit_BRP
                    // 0x0102 becomes 02 01, the order Desserialize decodes.
                    writer.Write(arbit_BRP);
                    writer.Write(data_BRP);
                    return m.ToArray();
                }
            }
        }
    }
    /// <summary>
    /// One acceptance filter, serialized as 8 bytes: the mask word, then the id. Bit 30 of
    /// en_frametype_maskid is the frame-type bit, the same bit that UtilParam.FILTER_TYPE
    /// (0x40000000) sets.
    /// </summary>
    [Serializable()]
    public class CAN_filter
    {
        /// <summary>
        /// 滤波使能[31]  帧类型[30]  掩码[28-0]
        /// </summary>
        public uint en_frametype_maskid;
        /// <summary>
        /// 滤波id
        /// </summary>
        public uint id;
        public byte[] Serialize()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(m))
                {
                    byte[] arr = new byte[4];
                    byte[] arr1 = new byte[4];

                    // BitConverter.GetBytes follows the host byte order; on a little-endian host
                    // the low byte comes first, matching how Desserialize rebuilds the value.
                    arr1 = BitConverter.GetBytes(en_frametype_maskid);
                    arr[0] = arr1[0];
                    arr[1] = arr1[1];
                    arr[2] = arr1[2];
                    arr[3] = arr1[3];
                    writer.Write(arr);

                    // Reusing arr works because the previous Write has already copied its 4 bytes
                    // into the stream.
                    arr1 = BitConverter.GetBytes(id);
                    arr[0] = arr1[0];
                    arr[1] = arr1[1];
                    arr[2] = arr1[2];
                    arr[3] = arr1[3];
                    writer.Write(arr);

                    return m.ToArray();
                }
            }
        }
    }
    /// <summary>
    /// Whole device record: 4-byte software version, 12-byte model, serial number (date bytes plus
    /// 12 bytes of CPU id), 4-byte boot version, four status bytes, then four CAN channel blocks.
    /// </summary>
    [Serializable()]
    public class DEV
    {
        /// <summary>
        /// USB-CAN型号  可能为SN-byte[0],SN-byte[1]
        /// </summary>
        public byte[] soft_ver = new byte[4];
        /// <summary>
        /// =0xff从笔记本获取  不更改版本号
        /// </summary>
        public byte[] model = new byte[12];
        /// <summary>
        /// 序列号
        /// </summary>
        public Serial_num serial_num = new Serial_num();
        /// <summary>
        /// USB-CAN BOOT版本
        /// </summary>
        public byte[] boot_ver = new byte[4];
        /// <summary>
        /// 0xEE：USB-CAN升级中  其他：USB-CAN运行在APP中
        /// </summary>
        public byte update_flag;
        /// <summary>
        /// CAN中继方向，填地址
        /// </summary>
        public byte can_repeater_dir;
        /// <summary>
        /// Reserved bytes completing the 4-byte status group with update_flag and can_repeater_dir.
        /// </summary>
        public byte resv2;
        public byte resv3;
        /// <summary>
        /// CAN0参数
        /// </summary>
        public CAN can0;
        /// <summary>
        /// CAN1参数
        /// </summary>
        public CAN can1;
        /// <summary>
        /// Serialize writes can2 and can3 unconditionally and Desserialize reads them, so both must
        /// be non-null before Serialize even on one- or two-channel adapters.
        /// </summary>
        public CAN can2;
        public CAN can3;

        public byte[] Serialize()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(m))
                {
                    writer.Write(soft_ver);//4
                    writer.Write(model);//12
                    // Serial_num.Serialize writes the date array at its stored length plus 12
                    // bytes for the three CPU ids, so date must stay 4 bytes to keep the offsets
                    // Desserialize expects.
                    writer.Write(serial_num.Serialize());//24
                    writer.Write(boot_ver);//4
                    writer.Write(update_flag);//1
                    writer.Write(can_repeater_dir);//1
                    writer.Write(resv2);//1
                    writer.Write(resv3);//1  共52
                    // Channel blocks are appended with no separator; Desserialize depends on every
                    // block having the same fixed size.
                    writer.Write(can0.Serialize());
                    writer.Write(can1.Serialize());
                    writer.Write(can2.Serialize());
                    writer.Write(can3.Serialize());
                    return m.ToArray();
                }
            }
        }
        /// <summary>
        /// Ignores the instance it is called on and returns a new DEV filled from data in the order
        /// Serialize writes. With FILTER_NUM at 4 it consumes 232 bytes: 40 for the identity and
        /// status fields, then 48 per channel. Any bytes beyond that are never read.
        /// </summary>
        public DEV Desserialize(byte[] data)
        {
            DEV dEV = new DEV();
            // ReadByte throws EndOfStreamException when the buffer runs out, while ReadBytes just
            // returns a shorter array, so a short buffer can leave soft_ver or model truncated or
            // stop decoding partway.
            using (MemoryStream ss = new MemoryStream(data))
            {
                using (BinaryReader reader = new BinaryReader(ss))
                {
                    int jishu_ = 0;
                    //4
                    dEV.soft_ver = reader.ReadBytes(4);
                    jishu_ += 4;
                    //12
                    dEV.model = reader.ReadBytes(12);
                    jishu_ += 12;
                    //24
                    dEV.serial_num.date = reader.ReadBytes(4);
                    jishu_ += 4;
                    byte[] arr;
                    // Each CPU id is read low byte first: the four bytes go into arr in reverse,
                    // and bytesTouInt2 treats arr[0] as the high byte, so the input 78 56 34 12
                    // yields 0x12345678.
                    for (int i = 0; i < 3; i++)
                    {
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        jishu_ += 4;
                        // Stores into the three-entry cpu_id array that new DEV() already
                        // allocated through its Serial_num.
                        dEV.serial_num.cpu_id[i] = Util.bytesTouInt2(arr, 0);
                    }
                    //4
                    dEV.boot_ver = reader.ReadBytes(4);
                    jishu_ += 4;
                    //4
                    dEV.update_flag = reader.ReadByte();
                    dEV.can_repeater_dir = reader.ReadByte();
                    dEV.resv2 = reader.ReadByte();
                    dEV.resv3 = reader.ReadByte();
                    jishu_ += 4;
                    //can0
                    dEV.can0 = new CAN();
                    dEV.can0.baud = new CAN_BAUD();
                    //4
                    dEV.can0.cantype_filter = reader.ReadByte();
                    dEV.can0.enable_flag_no = reader.ReadByte();
                    dEV.can0.resv2 = reader.ReadByte();
                    dEV.can0.resv3 = reader.ReadByte();
                    jishu_ += 4;
                    //4
                    dEV.can0.baud.self_flag = reader.ReadByte();
                    dEV.can0.baud.arbit_data = reader.ReadByte();
                    dEV.can0.baud.arbit_SJW = reader.ReadByte();
                    dEV.can0.baud.arbit_TSEG1 = reader.ReadByte();
                    dEV.can0.baud.arbit_TSEG2 = reader.ReadByte();
                    jishu_ += 5;//因为baud_BRP都是short所以为满足对齐，所以直接加5
                    //3
                    dEV.can0.baud.data_SJW = reader.ReadByte();
                    dEV.can0.baud.data_TSEG1 = reader.ReadByte();
                    dEV.can0.baud.data_TSEG2 = reader.ReadByte();
                    jishu_ += 3;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can0.baud.arbit_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can0.baud.data_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    CAN_filter[] filter_arr;//这个防止循环赋值时用到最后的值
                    filter_arr = new CAN_filter[UtilParam.FILTER_NUM];
                    // Each filter is 8 bytes, the mask word and then the id, both rebuilt low byte
                    // first like the CPU ids.
                    for (int i = 0; i < UtilParam.FILTER_NUM; i++)
                    {
                        filter_arr[i] = new CAN_filter();
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        jishu_ += 4;
                        filter_arr[i].en_frametype_maskid = Util.bytesTouInt2(arr, 0);
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        filter_arr[i].id = Util.bytesTouInt2(arr, 0);
                        jishu_ += 4;
                    }
                    // Replaces the array built by new CAN(), so those default filters are dropped.
                    dEV.can0.filter = filter_arr;
                    //can1
                    dEV.can1 = new CAN();
                    dEV.can1.baud = new CAN_BAUD();
                    //4
                    dEV.can1.cantype_filter = reader.ReadByte();
                    dEV.can1.enable_flag_no = reader.ReadByte();
                    dEV.can1.resv2 = reader.ReadByte();
                    dEV.can1.resv3 = reader.ReadByte();
                    jishu_ += 4;
                    //4
                    dEV.can1.baud.self_flag = reader.ReadByte();
                    dEV.can1.baud.arbit_data = reader.ReadByte();
                    dEV.can1.baud.arbit_SJW = reader.ReadByte();
                    dEV.can1.baud.arbit_TSEG1 = reader.ReadByte();
                    dEV.can1.baud.arbit_TSEG2 = reader.ReadByte();
                    jishu_ += 5;//因为baud_BRP都是short所以为满足对齐，所以直接加5
                    //3
                    dEV.can1.baud.data_SJW = reader.ReadByte();
                    dEV.can1.baud.data_TSEG1 = reader.ReadByte();
                    dEV.can1.baud.data_TSEG2 = reader.ReadByte();
                    jishu_ += 3;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can1.baud.arbit_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can1.baud.data_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    // A new array is needed here: filter_arr still refers to can0.filter, and
                    // refilling it would overwrite can0's filters and leave both channels sharing
                    // one array.
                    filter_arr = new CAN_filter[UtilParam.FILTER_NUM];
                    for (int i = 0; i < UtilParam.FILTER_NUM; i++)
                    {
                        filter_arr[i] = new CAN_filter();
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        jishu_ += 4;
                        filter_arr[i].en_frametype_maskid = Util.bytesTouInt2(arr, 0);
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        filter_arr[i].id = Util.bytesTouInt2(arr, 0);
                        jishu_ += 4;
                    }
                    dEV.can1.filter = filter_arr;
                    //can2
                    dEV.can2 = new CAN();
                    dEV.can2.baud = new CAN_BAUD();
                    dEV.can2.cantype_filter = reader.ReadByte();
                    dEV.can2.enable_flag_no = reader.ReadByte();
                    dEV.can2.resv2 = reader.ReadByte();
                    dEV.can2.resv3 = reader.ReadByte();
                    jishu_ += 4;
                    dEV.can2.baud.self_flag = reader.ReadByte();
                    dEV.can2.baud.arbit_data = reader.ReadByte();
                    dEV.can2.baud.arbit_SJW = reader.ReadByte();
                    dEV.can2.baud.arbit_TSEG1 = reader.ReadByte();
                    dEV.can2.baud.arbit_TSEG2 = reader.ReadByte();
                    jishu_ += 5;//因为baud_BRP都是short所以为满足对齐，所以直接加5
                    dEV.can2.baud.data_SJW = reader.ReadByte();
                    dEV.can2.baud.data_TSEG1 = reader.ReadByte();
                    dEV.can2.baud.data_TSEG2 = reader.ReadByte();
                    jishu_ += 3;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can2.baud.arbit_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can2.baud.data_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    // A fresh array again, so can2 does not share can1's filters.
                    filter_arr = new CAN_filter[UtilParam.FILTER_NUM];
                    for (int i = 0; i < UtilParam.FILTER_NUM; i++)
                    {
                        filter_arr[i] = new CAN_filter();
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        jishu_ += 4;
                        filter_arr[i].en_frametype_maskid = Util.bytesTouInt2(arr, 0);
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        filter_arr[i].id = Util.bytesTouInt2(arr, 0);
                        jishu_ += 4;
                    }
                    dEV.can2.filter = filter_arr;
                    //can3
                    dEV.can3 = new CAN();
                    dEV.can3.baud = new CAN_BAUD();
                    dEV.can3.cantype_filter = reader.ReadByte();
                    dEV.can3.enable_flag_no = reader.ReadByte();
                    dEV.can3.resv2 = reader.ReadByte();
                    dEV.can3.resv3 = reader.ReadByte();
                    jishu_ += 4;
                    dEV.can3.baud.self_flag = reader.ReadByte();
                    dEV.can3.baud.arbit_data = reader.ReadByte();
                    dEV.can3.baud.arbit_SJW = reader.ReadByte();
                    dEV.can3.baud.arbit_TSEG1 = reader.ReadByte();
                    dEV.can3.baud.arbit_TSEG2 = reader.ReadByte();
                    jishu_ += 5;//因为baud_BRP都是short所以为满足对齐，所以直接加5
                    dEV.can3.baud.data_SJW = reader.ReadByte();
                    dEV.can3.baud.data_TSEG1 = reader.ReadByte();
                    dEV.can3.baud.data_TSEG2 = reader.ReadByte();
                    jishu_ += 3;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can3.baud.arbit_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    //2
                    arr = new byte[4];
                    arr[3] = reader.ReadByte();
                    arr[2] = reader.ReadByte();
                    arr[1] = 0x00;
                    arr[0] = 0x00;
                    dEV.can3.baud.data_BRP = (short)Util.bytesTouInt2(arr, 0);
                    jishu_ += 2;
                    filter_arr = new CAN_filter[UtilParam.FILTER_NUM];
                    for (int i = 0; i < UtilParam.FILTER_NUM; i++)
                    {
                        filter_arr[i] = new CAN_filter();
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        jishu_ += 4;
                        filter_arr[i].en_frametype_maskid = Util.bytesTouInt2(arr, 0);
                        arr = new byte[4];
                        arr[3] = reader.ReadByte();
                        arr[2] = reader.ReadByte();
                        arr[1] = reader.ReadByte();
                        arr[0] = reader.ReadByte();
                        filter_arr[i].id = Util.bytesTouInt2(arr, 0);
                        jishu_ += 4;
                    }
                    dEV.can3.filter = filter_arr;
                }
            }
            return dEV;
        }
    }
    /// <summary>
    /// Holds a parsed DEV and a separate CFG_NUM (156) byte buffer; the two fields are distinct
    /// objects, and nothing in this class copies data between them.
    /// </summary>
    [Serializable()]
    public class DEV_CFG_UNION
    {
        /// <summary>
        /// 设备的配置参数
        /// </summary>
        public DEV para;
        /// <summary>
        /// 联用公用一个空间
        /// </summary>
        public byte[] data = new byte[UtilParam.CFG_NUM];
    }
    /// <summary>
    /// Wrapper holding one DEV_CFG_UNION, created together with the object; unlike the other
    /// classes here, it is not marked Serializable.
    /// </summary>
    public class DEV_S
    {
        /// <summary>
        /// 设备参数
        /// </summary>
        public DEV_CFG_UNION dEV_CFG_UNION = new DEV_CFG_UNION();
    }
    /// <summary>
    /// Serial number: a date byte array written raw and three CPU id words; Serialize yields 16
    /// bytes when date keeps its default length of 4.
    /// </summary>
    [Serializable()]
    public class Serial_num
    {
        /// <summary>
        /// 日期 2022年2月14日为：0x20220214
        /// </summary>
        public byte[] date = new byte[4];
        /// <summary>
        /// CPU ID
        /// </summary>
        public uint[] cpu_id = new uint[3];
        /// <summary>
        /// As in CAN_filter, each id goes out in host byte order; the loop assumes cpu_id has at
        /// least three entries.
        /// </summary>
        public byte[] Serialize()
        {
            using (MemoryStream m = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(m))
                {
                    writer.Write(date);
                    byte[] arr1 = new byte[4];
                    byte[] arr2 = new byte[4];
                    for (int i = 0; i < 3; i++)
                    {
                        arr2 = BitConverter.GetBytes(cpu_id[i]);
                        arr1[0] = arr2[0];
                        arr1[1] = arr2[1];
                        arr1[2] = arr2[2];
                        arr1[3] = arr2[3];
                        writer.Write(arr1);
                    }
                    return m.ToArray();
                }
            }
        }
    }
}
