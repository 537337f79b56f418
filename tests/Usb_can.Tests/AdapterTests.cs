using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Usb_can.tool;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>The program with the adapter stand-in plugged in: scan, open, start, send, receive.</summary>
    public class AdapterTests
    {
        /// <summary>Scans and opens the stand-in through the device manager, runs body, closes the port.</summary>
        private static void Opened(Adapter a, Action<Dev_manage_frm> body)
        {
            Dev_manage_frm dm = Ui.Main.dev_Manage_Frm;
            Ui.Reset();
            Ui.Run(() =>
            {
                try
                {
                    Ui.Click(dm, "btn_scan_set_Click");
                    Assert.Equal(1, dm.open_con_port(a.Port, 0));
                    body(dm);
                }
                finally
                {
                    dm.btn_close_ser_m(0);
                    Ui.Main.close_rev_by_my_t();
                }
            });
        }

        [Fact]
        public void Open_lists_the_adapter_reads_it_and_shows_model_and_firmware()
        {
            using (Adapter a = Adapter.Plug(model: 0))
            {
                Opened(a, dm =>
                {
                    Assert.Contains("USB-CANFD 双通道", (IList<string>)Ui.Field<ComboBox>(dm, "cmb_can_model").DataSource);
                    Assert.Equal(a.Port, Usb_info.usb_model_c.usb_mode_arr[0].usb_models[0].portName);
                    Assert.Contains("CANFD-2", Ui.Main.Text);
                    Assert.Contains("V2.1", Ui.Main.Text);
                });
                Assert.True(a.WaitLine("read block 0", 1000));
            }
        }
    }
}
