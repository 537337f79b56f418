/*
 * These tests check that settings survive a real restart and that the language menu relabels
 * itself. For the restart, libX11 calls find the program's top-level windows by title and close
 * one the way a window manager does. RunAndClose starts a second mono process in a temp folder,
 * waits for its new main window, closes it and waits for it to exit. The restart test seeds the
 * settings text file and the channel .dc file and checks that closing writes both back unchanged.
 * It then builds Form1, Send_data_frm and Send_group_Frm in this process with that folder current,
 * compares their fields, and restores every writable static field of the settings classes
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Usb_can.can_py;
using Usb_can.entity;
using Usb_can.entity.group;
using Usb_can.lang;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>Settings kept across a restart, and the language menu.</summary>
    public class SettingsTests
    {
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr d);
        [DllImport("libX11")] static extern int XQueryTree(IntPtr d, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int n);
        [DllImport("libX11")] static extern int XFetchName(IntPtr d, IntPtr w, out IntPtr name);
        [DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr d, string name, bool onlyIfExists);
        [DllImport("libX11")] static extern int XSendEvent(IntPtr d, IntPtr w, bool propagate, IntPtr mask, long[] ev);
        [DllImport("libX11")] static extern int XFlush(IntPtr d);
        [DllImport("libX11")] static extern int XFree(IntPtr p);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr d);

        /// <summary>The top-level X windows titled as the main window.</summary>
        private static List<IntPtr> MainWindows(IntPtr d)
        {
            List<IntPtr> found = new List<IntPtr>();
            // XQueryTree lists the root window's direct children as an array of n window ids,
            // which is freed with XFree once scanned.
            XQueryTree(d, XDefaultRootWindow(d), out IntPtr root, out IntPtr parent, out IntPtr children, out int n);
            for (int i = 0; i < n; i++)
            {
                // Each element is a pointer-sized window id, read at offset i * IntPtr.Size.
                IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                // A non-zero return means the window has a name, and that name string must be
                // freed as well.
                if (XFetchName(d, w, out IntPtr name) != 0)
                {
                    if (Marshal.PtrToStringAnsi(name).StartsWith(UtilParam.title_info)) found.Add(w);
                    XFree(name);
                }
            }
            XFree(children);
            return found;
        }

        /// <summary>Closes a window as a window manager does: WM_DELETE_WINDOW in a WM_PROTOCOLS client message.</summary>
        private static void Close(IntPtr d, IntPtr w)
        {
            // XClientMessageEvent as longs: type, serial, send_event, display, window, message_type, format, data.
            long[] ev = new long[24];
            // 33 is the X11 ClientMessage event type. The 24 longs give the size of Xlib's XEvent
            // union.
            ev[0] = 33;
            ev[4] = (long)w;
            ev[5] = (long)XInternAtom(d, "WM_PROTOCOLS", false);
            // Format 32 marks the data as 32-bit items, the first being the WM_DELETE_WINDOW atom.
            ev[6] = 32;
            ev[7] = (long)XInternAtom(d, "WM_DELETE_WINDOW", false);
            // A zero event mask sends it to the client that created the window. XFlush pushes the
            // request out before returning.
            XSendEvent(d, w, false, IntPtr.Zero, ev);
            XFlush(d);
        }

        /// <summary>
        /// Runs the program in dir as a user does and closes it from its title bar once its main
        /// window shows; false when none showed.
        /// </summary>
        private static bool RunAndClose(string dir)
        {
            // Ui.Main is touched before the window list is taken, so a main window of this test
            // process is already in ours and is not taken for the child's.
            _ = Ui.Main;
            IntPtr d = XOpenDisplay(IntPtr.Zero);
            List<IntPtr> ours = MainWindows(d);
            string exe = new Uri(typeof(Form1).Assembly.CodeBase).LocalPath;
            // The exe path is quoted in case it holds spaces. The working folder is dir, so the
            // program reads and writes the seeded files there.
            Process child = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = dir });
            try
            {
                IntPtr w = IntPtr.Zero;
                // Up to 300 polls of 100 ms, about 30 seconds, stopping early once a new window
                // appears or the child exits.
                for (int i = 0; i < 300 && w == IntPtr.Zero && !child.HasExited; i++)
                {
                    Thread.Sleep(100);
                    w = MainWindows(d).Except(ours).FirstOrDefault();
                }
                if (w == IntPtr.Zero) return false;
                Close(d, w);
                // After the close message the child must exit on its own within 20 seconds.
                Assert.True(child.WaitForExit(20000));
                return true;
            }
            finally
            {
                // Runs on every path, so a child left running after a timeout or failed assertion
                // is killed and the display closed.
                if (!child.HasExited) child.Kill();
                XCloseDisplay(d);
            }
        }

        [Fact]
        public void Settings_written_on_close_are_read_back_at_the_next_start()
        {
            // The process id keeps the folder apart from other test runs.
            string dir = Path.Combine(Path.GetTempPath(), "usb_can_restart_" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            // Under Mono the program's "C:\dalvavik\..." paths are plain file names in its working folder.
            string txt = Path.Combine(dir, "C:\\dalvavik\\can_set_usbby4.txt"), dc = Path.ChangeExtension(txt, ".dc");
            // Key:value lines joined with "\n". The test expects closing to write back exactly
            // this text plus a final newline.
            string settings = string.Join("\n", "export_folder_url:/tmp", "lang_user:0", "show_id_f:1",
                "chl:1", "type:0", "stype:1", "can_type:0", "id_hex:1AB", "data_hex:11 22", "send_qty:5", "cycle:20", "id_increment:True", "data_increment:True", "brs:0", "send_type:1", "send_dlc:2",
                "group_chl:1", "group_type:0", "group_stype:1", "group_can_type:0", "group_id_hex:7FF", "group_data_hex:AA BB CC", "group_send_qty:3", "group_cycle:50", "group_brs:0", "group_send_type:1", "group_send_dlc:3",
                "dgv_show_num:500", "COMBINE_ID_IS:True", "is_lcon_use:0", "group_param_all:10,123,0,1,AA BB,2,1,0,-20,456,1,0,,0,0,0,-", "real_time_addr:/tmp/rt");
            DEV dev = new DEV { can0 = new CAN(), can1 = new CAN(), can2 = new CAN(), can3 = new CAN() };
            foreach (CAN c in new[] { dev.can0, dev.can1, dev.can2, dev.can3 }) c.baud = new CAN_BAUD();
            // One baud field on can1 is set so the four channels are not serialized alike.
            dev.can1.baud.arbit_data = 0xA0;
            // The same DEV is serialized twice, once for the bytes and once for their length, and
            // turned into a hex string for the .dc file.
            string channels = FormatConvert.ByteToHexStr(dev.Serialize(), dev.Serialize().Length);
            File.WriteAllText(txt, settings);
            File.WriteAllText(dc, channels);

            // The program run as a user runs it, then closed from its title bar.
            Assert.True(RunAndClose(dir));
            Assert.Equal(settings + "\n", File.ReadAllText(txt));
            Assert.Equal(channels + "\n", File.ReadAllText(dc));

            // Started again: the main window and the send windows take the settings back.
            string cwd = Directory.GetCurrentDirectory();
            Ui.Run(() =>
            {
                // The static settings it fills are put back afterwards (arrays by copy).
                Dictionary<FieldInfo, object> statics = new[] { typeof(UtilParam), typeof(ShowDgvSet), typeof(Send_Data_E_all), typeof(Send_Data_E_group_all), typeof(Group_Send), typeof(Lang_Param_Common) }
                    .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
                    .ToDictionary(f => f, f => f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null));
                try
                {
                    // The folder becomes current so the new Form1 reads the same files the child
                    // wrote.
                    Directory.SetCurrentDirectory(dir);
                    UtilParam.can_qty = 2;
                    Form1 again = new Form1();
                    // COMBINE_ID_IS:True comes back as the ticked cb_combine_id, and is_lcon_use:0
                    // as the 掉线重连 menu text.
                    Assert.True(Ui.Field<CheckBox>(again, "cb_combine_id").Checked);
                    Assert.Equal("掉线重连", Ui.Field<ToolStripMenuItem>(again, "tsl_l_conn").Text);
                    Assert.Equal("500|1|/tmp/rt", UtilParam.dgv_show_num + "|" + ShowDgvSet.show_id_f + "|" + UtilParam.real_time_addr);
                    Send_data_frm s = new Send_data_frm(again);
                    // These come from chl, id_hex, data_hex, send_qty, cycle, data_increment and
                    // send_dlc in the seeded text.
                    Assert.Equal("1|1AB|11 22|5|20|True|2", string.Join("|", Ui.Field<ComboBox>(s, "txt_chl").SelectedIndex, Ui.Field<TextBox>(s, "txt_send_id").Text,
                        Ui.Field<TextBox>(s, "txt_send_data").Text, Ui.Field<TextBox>(s, "txt_send_cnt").Text, Ui.Field<TextBox>(s, "txt_int_tm").Text, Ui.Field<CheckBox>(s, "cb_data_increment").Checked, Ui.Field<ComboBox>(s, "cmb_dlc").Text));
                    Send_group_Frm g = new Send_group_Frm(again);
                    Assert.Equal("1|7FF|AA BB CC|3|50", string.Join("|", Ui.Field<ComboBox>(g, "txt_chl").SelectedIndex, Ui.Field<TextBox>(g, "txt_zid").Text,
                        Ui.Field<TextBox>(g, "txt_data_z").Text, Ui.Field<TextBox>(g, "txt_send_cnt").Text, Ui.Field<TextBox>(g, "txt_int_tm").Text));
                    // group_param_all holds rows ending in "-". The expected rows pair
                    // "10,123,0,1,AA BB,2,1,0" with 数据帧|扩展帧|123|2|CANFD|10|AA BB, and the second
                    // row, with empty data, with 远程帧|标准帧|456|0|CAN|20|.
                    Assert.Equal(new[] { "数据帧|扩展帧|123|2|CANFD|10|AA BB", "远程帧|标准帧|456|0|CAN|20|" }, Ui.Field<DataGridView>(g, "dgv_group_data").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(7).Select(c => c.Value))));
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                    // The folder and every saved static are put back even when an assertion fails,
                    // so later tests see the old settings.
                    foreach (KeyValuePair<FieldInfo, object> f in statics) f.Key.SetValue(null, f.Value);
                }
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void A_channel_settings_file_of_another_length_still_starts_the_main_window()
        {
            string dir = Path.Combine(Path.GetTempPath(), "usb_can_short_dc_" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            // Only a 2-byte .dc is written and no settings text. The program must still show its
            // titled main window and close normally.
            File.WriteAllText(Path.Combine(dir, "C:\\dalvavik\\can_set_usbby4.dc"), "0011\n");
            // Its title is set at load, after the file is read.
            Assert.True(RunAndClose(dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Language_menu_switches_the_checked_item_and_the_calculator_hints()
        {
            Ui.Run(() =>
            {
                // Joins the two menu item texts with the two calculator hint strings, so both the
                // checkmark and the hint language are checked together.
                Func<string> shown = () => Ui.Field<ToolStripMenuItem>(Ui.Main, "tsm_lang_sim_cn").Text + "|" + Ui.Field<ToolStripMenuItem>(Ui.Main, "tsm_lang_en").Text
                    + "|" + Lang_Param_Common.cal_tm_01 + "|" + Lang_Param_Common.cal_tm_02;
                Ui.Click(Ui.Main, "tsm_lang_en_Click");
                // The chosen item gets "✔ " and the other five spaces. The hints switch to
                // English.
                Assert.Equal("     简体中文(Chinese-Simplified)|✔ English|Please enter content.|Click to calculate*", shown());
                // Switching back to Chinese last leaves the shared hint strings in Chinese for
                // other tests.
                Ui.Click(Ui.Main, "tsm_lang_sim_cn_Click");
                Assert.Equal("✔ 简体中文(Chinese-Simplified)|     English|请输入内容|点击计算*", shown());
            });
        }
    }
}
