// Stands in for the USB-CAN / CAN FD adapter hardware (1, 2 or 4 channels), which these machines
// lack. It speaks the serial protocol of shared/protocol.md over the slave side of a socat pty pair,
// writes the (Mono) registry keys a plugged-in adapter leaves for Usb_info, computes every answer
// from what it is sent and its own state, and prints one line per exchange.
//   Options: --model 0..5 (Usb_Model_C index)  --serial A0001  --bus 500,500,500,500 (kbps, for
//            baud detection)  --port PATH (the program's end)  --frames FILE (lines as on stdin)
//   Standard input: CAN<n> <hexid> [EXT] [FD] [BRS] [RTR] <data...> | dump |
//            state CAN<n> <busstate> <txerr> <rxerr> | mute on|off
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;
using Usb_can;
using Usb_can.can_py;
using Usb_can.tool;

namespace Adapter
{
    /// <summary>一帧CAN/CAN FD报文</summary>
    class Frame
    {
        public uint id;
        public bool ext, fd, brs, rtr;
        public byte[] data;

        public override string ToString()
        {
            return id.ToString("X") + (ext ? " EXT" : "") + (fd ? " FD" : "") + (brs ? " BRS" : "") + (rtr ? " RTR" : "")
                + string.Concat(data.Select(b => " " + b.ToString("X2")));
        }
    }

    static class Program
    {
        const string COMM = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        static int model, nch;
        static string serial = "A0001", port, own;
        static double[] bus = { 500, 500, 500, 500 };
        static DEV dev;
        static readonly bool[] run = new bool[4];
        static readonly string[] started = new string[4];
        static readonly byte[] state = new byte[4], tx_err = new byte[4], rx_err = new byte[4];
        static readonly Queue<long>[] tx = Enumerable.Range(0, 4).Select(i => new Queue<long>()).ToArray();
        static readonly Queue<long>[] rx = Enumerable.Range(0, 4).Select(i => new Queue<long>()).ToArray();
        static readonly SortedDictionary<int, byte[]> fw = new SortedDictionary<int, byte[]>();
        static readonly List<string> pending = new List<string>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly object io = new object(), work = new object();
        static bool mute;
        static int unplugged;
        static FileStream rd, wr;
        static Process socat;

        static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--model": model = int.Parse(v); break;
                    case "--serial": serial = v; break;
                    case "--bus": v.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray().CopyTo(bus, 0); break;
                    case "--port": port = v; break;
                    case "--frames": pending.AddRange(File.ReadAllLines(v)); break;
                }
            }
            Usb_Model_C m = new Usb_Model_C();
            nch = m.can_arr[model];
            dev = NewDev(m.canfd_arr[model] == 1);
            port = port ?? Path.Combine(Path.GetTempPath(), "usb_can_" + Guid.NewGuid().ToString("N").Substring(0, 8), "ttyACM0");
            own = port + ".adapter";
            Directory.CreateDirectory(Path.GetDirectoryName(port));
            File.Delete(port);
            File.Delete(own);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + own) { UseShellExecute = false });
            for (int i = 0; i < 500 && !(File.Exists(port) && File.Exists(own)); i++)
            {
                Thread.Sleep(10);
            }
            rd = new FileStream(own, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            wr = new FileStream(own, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            // 插入：Windows 记录USB串口设备的方式
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\" + m.vid_arr[model] + "&" + m.pid_arr[model] + "\\" + serial + @"\Device Parameters"))
            {
                // Writes the pty path as PortName, where Windows records a COM name such as COM3;
                // Usb_info only compares strings, so a path matches as well.
                k.SetValue("PortName", port);
            }
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(COMM))
            {
                // Windows names each SERIALCOMM value after a kernel device path and stores the
                // COM name as its data; here the name and the data are both the pty path, and
                // Usb_info reads only the data.
                k.SetValue(port, port);
            }
            Log("plugged " + port);
            Start(Reader);
            Start(Heartbeat);
            Start(() => { UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) }); Unplug(); });
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lock (work) Command(line);
            }
            Unplug();
        }

        static void Start(ThreadStart body)
        {
            new Thread(body) { IsBackground = true }.Start();
        }

        /// <summary>拔出：去掉SERIALCOMM中的串口，结束socat</summary>
        static void Unplug()
        {
            if (Interlocked.Exchange(ref unplugged, 1) == 1)
            {
                return;
            }
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(COMM, true))
            {
                k?.DeleteValue(port, false);
            }
            try { socat.Kill(); socat.WaitForExit(); } catch (Exception) { }
            File.Delete(port);
            File.Delete(own);
            try { Directory.Delete(Path.GetDirectoryName(port)); } catch (Exception) { }
            Log("unplugged");
            Environment.Exit(0);
        }

        static void Log(string s)
        {
            lock (Console.Out)
            {
                Console.WriteLine(s);
                Console.Out.Flush();
            }
        }

        static string Kbps(double v)
        {
            return v.ToString("0.#", CultureInfo.InvariantCulture);
        }

        /// <summary>出厂设置：型号文字、版本，序列号日期和CPU ID由序列号得出</summary>
        static DEV NewDev(bool canfd)
        {
            DEV d = new DEV();
            d.soft_ver = Encoding.ASCII.GetBytes("V2.1");
            d.boot_ver = Encoding.ASCII.GetBytes("B1.0");
            Encoding.ASCII.GetBytes((canfd ? "CANFD-" : "CAN-") + nch).CopyTo(d.model, 0);
            byte[] s = new byte[12];
            Encoding.ASCII.GetBytes(serial).Take(12).ToArray().CopyTo(s, 0);
            for (int i = 0; i < 3; i++)
            {
                d.serial_num.cpu_id[i] = BitConverter.ToUInt32(s, 4 * i);
            }
            int h = BitConverter.ToUInt16(CRC.CRC16(s), 0);
            int month = 1 + h % 12, day = 1 + h / 12 % 28;
            d.serial_num.date = new byte[] { 0x20, 0x24, (byte)(month / 10 * 16 + month % 10), (byte)(day / 10 * 16 + day % 10) };
            d.can0 = new CAN { baud = new CAN_BAUD() };
            d.can1 = new CAN { baud = new CAN_BAUD() };
            d.can2 = new CAN { baud = new CAN_BAUD() };
            d.can3 = new CAN { baud = new CAN_BAUD() };
            return d;
        }

        static CAN Chan(int c)
        {
            return new[] { dev.can0, dev.can1, dev.can2, dev.can3 }[c];
        }

        /// <summary>仲裁域波特率kbps：自定义时 60MHz/BRP/(SJW+TSEG1+TSEG2)（存的是减一后的值），否则查表</summary>
        static double Arb(CAN c)
        {
            CAN_BAUD b = c.baud;
            if ((b.self_flag & 1) != 0)
            {
                return 60000.0 / Math.Max((int)b.arbit_BRP, 1) / (b.arbit_SJW + b.arbit_TSEG1 + b.arbit_TSEG2 + 3);
            }
            return UtilParam.arb_int[(b.arbit_data >> 4) > 14 ? 0 : b.arbit_data >> 4];
        }

        static double Data(CAN c)
        {
            CAN_BAUD b = c.baud;
            if ((b.self_flag & 1) != 0)
            {
                return 60000.0 / Math.Max((int)b.data_BRP, 1) / (b.data_SJW + b.data_TSEG1 + b.data_TSEG2 + 3);
            }
            return UtilParam.data_int[(b.arbit_data & 0x0F) >= UtilParam.data_int.Length ? 0 : b.arbit_data & 0x0F];
        }

        static void Count(Queue<long> q)
        {
            lock (q) q.Enqueue(clock.ElapsedMilliseconds);
        }

        /// <summary>最近一秒的帧数</summary>
        static int Rate(Queue<long> q)
        {
            lock (q)
            {
                while (q.Count > 0 && clock.ElapsedMilliseconds - q.Peek() > 1000)
                {
                    q.Dequeue();
                }
                return q.Count;
            }
        }

        static void Write(byte[] b)
        {
            lock (io)
            {
                wr.Write(b, 0, b.Length);
                wr.Flush();
            }
        }

        /// <summary>
        /// 配置应答：前后不写别的（协议要求至少20ms，这里取100ms，主机忙时也不会和心跳、报文读在同一块里）
        /// </summary>
        static void Reply(byte[] b)
        {
            lock (io)
            {
                Thread.Sleep(100);
                Write(b);
                Thread.Sleep(100);
            }
        }

        /// <summary>533字节的配置块：49 3B cmd b3 b4 20 00 | 512 | 10个0 | CRC16 | 45 2E</summary>
        static byte[] Block(byte cmd, int b3, int b4, byte[] payload)
        {
            byte[] b = new byte[UtilParam.CFG_DATA_WRITE_LEN];
            b[0] = UtilParam.CFG_H1; b[1] = UtilParam.CFG_H2; b[2] = cmd; b[3] = (byte)b3; b[4] = (byte)b4; b[5] = 0x20;
            Array.Copy(payload, 0, b, 7, 512);
            CRC.CRC16(b.Take(529).ToArray()).CopyTo(b, 529);
            b[531] = UtilParam.CFG_E1; b[532] = UtilParam.CFG_E2;
            return b;
        }

        /// <summary>存的设置，按512字节分块</summary>
        static byte[] Stored(int blocks)
        {
            byte[] s = dev.Serialize();
            Array.Resize(ref s, Math.Max(blocks, 2) * 512);
            return s;
        }

        static void Heartbeat()
        {
            while (true)
            {
                Thread.Sleep(10);
                lock (work)
                {
                    foreach (string l in pending.ToArray())
                    {
                        int c = l.StartsWith("CAN") ? l[3] - '0' : -1;
                        if (c < 0 || c >= nch || run[c])
                        {
                            pending.Remove(l);
                            Command(l);
                        }
                    }
                }
                if (!run.Any(r => r))
                {
                    continue;
                }
                bool four = nch == 4;
                int n = four ? 4 : 2;
                List<byte> b = new List<byte> { UtilParam.CAN_QUEUE_FRAM_H1, (byte)(four ? 0xFE : 0xFF) };
                for (int c = 0; c < n; c++)
                {
                    int t = Rate(tx[c]), r = Rate(rx[c]);
                    b.AddRange(new[] { (byte)(t >> 8), (byte)t, (byte)(r >> 8), (byte)r });
                }
                for (int c = 0; c < n; c += 2)
                {
                    b.Add((byte)((state[c] << 2) | state[c + 1]));
                }
                // 报文立即上总线，发送缓存总是空的
                b.AddRange(new byte[n / 2]);
                for (int c = 0; c < n; c++)
                {
                    b.AddRange(new[] { tx_err[c], rx_err[c] });
                }
                b.Add(UtilParam.CAN_QUEUE_FRAM_E1);
                Write(b.ToArray());
            }
        }

        static void Reader()
        {
            byte[] buf = new byte[8192];
            List<byte> acc = new List<byte>();
            while (unplugged == 0)
            {
                int n;
                try { n = rd.Read(buf, 0, buf.Length); } catch (IOException) { return; }
                if (n <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                acc.AddRange(buf.Take(n));
                int used;
                while ((used = Parse(acc)) > 0)
                {
                    acc.RemoveRange(0, used);
                }
            }
        }

        /// <summary>取出一个完整的帧并处理，返回用掉的字节数，0表示还要等</summary>
        static int Parse(List<byte> a)
        {
            if (a.Count < 3)
            {
                return 0;
            }
            if (a[0] == UtilParam.CAN_QUEUE_FRAM_H1)
            {
                int len = (a[1] & 0x7F) + UtilParam.CAN_QUEUE_FRAM_LEN_MIN;
                if (a.Count < len)
                {
                    return 0;
                }
                if (a[len - 1] != UtilParam.CAN_QUEUE_FRAM_E1)
                {
                    return 1;
                }
                byte[] f = a.GetRange(0, len).ToArray();
                Frame fr = new Frame
                {
                    ext = (f[2] & UtilParam.CAN_FF_EXTENDED) != 0, rtr = (f[2] & UtilParam.CAN_FT_REMOTE) != 0, brs = (f[2] & 1) != 0,
                    fd = (f[3] & 0x80) != 0, id = (uint)(((f[3] & 0x7F) << 24) | (f[4] << 16) | (f[5] << 8) | f[6]),
                    data = f.Skip(7).Take(f[1] & 0x7F).ToArray()
                };
                lock (work) FromHost(((f[1] >> 7) & 1) | ((f[2] >> 2) & 2), fr);
                return len;
            }
            if (a[0] == UtilParam.CFG_H1 && a[1] == UtilParam.CFG_H2)
            {
                int len = a[2] == 1 || a[2] == 3 ? UtilParam.CFG_DATA_WRITE_LEN : a[2] == 50 ? 19 : 11;
                if (a.Count < len)
                {
                    return 0;
                }
                byte[] c = a.GetRange(0, len).ToArray();
                lock (work) Config(c);
                return len;
            }
            return 1; // 0xFF填充及其他
        }

        static void Config(byte[] c)
        {
            int n = (c[3] << 8) | c[4];
            string muted = mute ? " muted" : "";
            if (c[2] == 0)
            {
                Log("read block " + n + muted);
                if (!mute)
                {
                    Reply(Block(0, c[3], c[4], Stored(n + 1).Skip(n * 512).Take(512).ToArray()));
                }
            }
            else if (c[2] == 1 || c[2] == 3)
            {
                string what = (c[2] == 1 ? "write block " : "fw block ") + n;
                byte[] crc = CRC.CRC16(c.Take(529).ToArray());
                if (mute || crc[0] != c[529] || crc[1] != c[530])
                {
                    Log(what + (mute ? muted : " bad crc"));
                    return;
                }
                byte[] payload = c.Skip(7).Take(512).ToArray();
                if (c[2] == 3)
                {
                    fw[n] = payload;
                    Log(what + " ok");
                    Reply(Block(3, c[3], c[4], payload));
                    return;
                }
                Log(what);
                byte[] s = Stored(n + 1);
                payload.CopyTo(s, n * 512);
                dev = dev.Desserialize(s);
                Apply();
                Reply(Block(1, c[3], c[4], Stored(n + 1).Skip(n * 512).Take(512).ToArray()));
            }
            else if (c[2] == UtilParam.CFG_BAUD)
            {
                int ch = c[3], brp = (c[4] << 8) | c[5], t1 = c[6], t2 = c[7], sjw = c[8];
                double r = 60000.0 / Math.Max(brp, 1) / Math.Max(sjw + t1 + t2, 1);
                bool ok = ch < nch && Math.Abs(r - bus[ch]) < 0.01;
                Log("baud CAN" + ch + " brp=" + brp + " sjw=" + sjw + " tseg1=" + t1 + " tseg2=" + t2 + " " + Kbps(r) + "kbps " + (ok ? "ok" : "fail") + muted);
                if (!mute)
                {
                    Reply(Block(UtilParam.CFG_BAUD, ch, ok ? 1 : 0, new byte[512]));
                }
            }
            else if (c[2] == 50)
            {
                List<int> sel = Enumerable.Range(0, nch).Where(i => c[3] != 0 || c[4 + i] != 0).ToList();
                Log("reset" + (c[3] != 0 ? " all" : string.Concat(sel.Select(i => " CAN" + i))));
                foreach (int i in sel)
                {
                    Stop(i);
                    Chan(i).enable_flag_no = 0;
                }
                if (c[3] != 0 && fw.Count > 0)
                {
                    byte[] image = new byte[(fw.Keys.Max() + 1) * 512];
                    foreach (KeyValuePair<int, byte[]> kv in fw)
                    {
                        kv.Value.CopyTo(image, kv.Key * 512);
                    }
                    Log("fw image " + image.Length + " bytes crc16=" + BitConverter.ToUInt16(CRC.CRC16(image), 0).ToString("X4"));
                    fw.Clear();
                }
            }
        }

        /// <summary>按各通道的使能标志启停，启动时带上波特率、协议和滤波</summary>
        static void Apply()
        {
            for (int c = 0; c < nch; c++)
            {
                CAN k = Chan(c);
                string s = "start CAN" + c + " arb=" + Kbps(Arb(k)) + " data=" + Kbps(Data(k)) + " fd=" + (k.cantype_filter >> 7) + " filter=" + ((k.cantype_filter >> 3) & 1);
                if (k.enable_flag_no != 1)
                {
                    Stop(c);
                }
                else if (!run[c] || s != started[c])
                {
                    Log(s);
                    run[c] = true;
                    started[c] = s;
                }
            }
        }

        static void Stop(int c)
        {
            if (run[c])
            {
                Log("stop CAN" + c);
            }
            run[c] = false;
        }

        /// <summary>上位机发来的报文：上总线，接线的另一通道（CAN0-CAN1，CAN2-CAN3）同波特率时收到</summary>
        static void FromHost(int ch, Frame f)
        {
            if (ch >= nch || !run[ch])
            {
                Log("drop CAN" + ch + " " + f.id.ToString("X"));
                return;
            }
            Count(tx[ch]);
            Log("host>CAN" + ch + " " + f);
            int p = ch ^ 1;
            if (p < nch && run[p] && Math.Abs(Arb(Chan(p)) - Arb(Chan(ch))) < 0.01)
            {
                Receive(p, f);
            }
        }

        /// <summary>通道从总线收到报文：滤波，上传，按中继方向转发</summary>
        static void Receive(int ch, Frame f)
        {
            if (ch >= nch || !run[ch])
            {
                Log("drop CAN" + ch + " " + f.id.ToString("X"));
                return;
            }
            CAN k = Chan(ch);
            if ((k.cantype_filter & 0x08) != 0 && !k.filter.Any(x => (x.en_frametype_maskid >> 31) == 1
                && ((x.en_frametype_maskid >> 30) & 1) == (f.ext ? 1 : 0) && ((f.id ^ x.id) & x.en_frametype_maskid & 0x1FFFFFFF) == 0))
            {
                Log("filtered CAN" + ch + " " + f.id.ToString("X"));
                return;
            }
            Count(rx[ch]);
            Log("CAN" + ch + ">host " + f);
            List<byte> b = new List<byte> { UtilParam.CAN_QUEUE_FRAM_H1, (byte)(((ch & 1) << 7) | f.data.Length),
                (byte)(((ch >> 1) << 3) | (f.ext ? UtilParam.CAN_FF_EXTENDED : 0) | (f.rtr ? UtilParam.CAN_FT_REMOTE : 0) | (f.brs ? 1 : 0)),
                (byte)((f.id >> 24) | (f.fd ? 0x80u : 0)), (byte)(f.id >> 16), (byte)(f.id >> 8), (byte)f.id };
            b.AddRange(f.data);
            b.Add(UtilParam.CAN_QUEUE_FRAM_E1);
            Write(b.ToArray());
            int to = ch ^ 1;
            if (ch < 2 && (dev.can_repeater_dir & (1 << ch)) != 0 && run[to])
            {
                Count(tx[to]);
                Log("relay CAN" + ch + ">CAN" + to + " " + f.id.ToString("X"));
            }
        }

        static void Command(string line)
        {
            string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
            {
                return;
            }
            if (w[0] == "dump")
            {
                byte[] s = dev.Serialize();
                Log("settings " + FormatConvert.ByteToHexStr(s, s.Length));
            }
            else if (w[0] == "mute")
            {
                mute = w[1] == "on";
                Log(line);
            }
            else if (w[0] == "state")
            {
                int c = w[1][3] - '0';
                state[c] = byte.Parse(w[2]);
                tx_err[c] = byte.Parse(w[3]);
                rx_err[c] = byte.Parse(w[4]);
                Log(line);
            }
            else if (w[0].StartsWith("CAN"))
            {
                Frame f = new Frame { id = Convert.ToUInt32(w[1], 16), ext = w.Contains("EXT"), fd = w.Contains("FD"), brs = w.Contains("BRS"), rtr = w.Contains("RTR") };
                f.ext |= f.id > 0x7FF;
                f.data = w.Skip(2).Where(x => !new[] { "EXT", "FD", "BRS", "RTR" }.Contains(x)).Select(x => Convert.ToByte(x, 16)).ToArray();
                Receive(w[0][3] - '0', f);
            }
        }
    }
}
