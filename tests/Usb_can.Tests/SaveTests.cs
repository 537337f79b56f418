using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Usb_can.can_py;
using Xunit;

namespace Usb_can.Tests
{
    /// <summary>保存 and 实时保存: the grid to CSV through Mono's own file and folder dialogs.</summary>
    public class SaveTests
    {
        /// <summary>
        /// The next of Mono's file or folder dialogs that opens gets path in its file name box or
        /// as its folder, and OK, inside its modal loop.
        /// </summary>
        internal static void OnPathDialog(string path)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                if (f == null) return;
                t.Dispose();
                CommonDialog d = Ui.Field<CommonDialog>(f, "owner");
                if (d is SaveFileDialog)
                {
                    // As if the user answered 是 to Mono's own "create it?" prompt.
                    ((SaveFileDialog)d).CreatePrompt = false;
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(d)).Text = path;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", flags).Invoke(d, new object[] { null, EventArgs.Empty });
                }
                else
                {
                    ((FolderBrowserDialog)d).SelectedPath = path;
                    Ui.Click(d, "OnClickOKButton");
                }
                // Not taken: cancel rather than wait forever.
                if (f.DialogResult == DialogResult.None) f.Close();
            };
            t.Start();
        }

        /// <summary>A CSV file's filled lines from 源通道 on, cells trimmed.</summary>
        private static string[] Csv(string file)
        {
            return File.ReadAllLines(file).Where(l => l.Trim('\t', ',') != "")
                .Select(l => string.Join(",", l.Split(',').Skip(2).Select(c => c.Trim()))).ToArray();
        }

        [Fact]
        public void Real_time_save_writes_rows_to_the_chosen_folder_while_ticked_and_save_writes_the_grid()
        {
            string dir = Path.Combine(Path.GetTempPath(), "usb_can_save_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string addr = UtilParam.real_time_addr;
            AdapterTests.Running(a =>
            {
                CheckBox box = Ui.Field<CheckBox>(Ui.Main, "cb_rtime_save_file");
                OnPathDialog(dir);
                Ui.Call(box, "OnClick", EventArgs.Empty);
                a.Send("CAN0 123 01 02");
                a.Send("CAN1 1ABCDE 0A");
                Assert.True(Ui.WaitUntil(() => AdapterTests.Rows().Count == 2, 5000));
                Ui.Pump(200);
                Ui.Call(box, "OnClick", EventArgs.Empty);
                a.Send("CAN0 456 03");
                Assert.True(Ui.WaitUntil(() => AdapterTests.Rows().Count == 3, 5000));
                OnPathDialog(Path.Combine(dir, "grid.csv"));
                Ui.Click(Ui.Main, "btn_save_data_Click");
                Assert.Equal("导出表格成功！", Ui.Messages.Last());
            });
            UtilParam.real_time_addr = addr;
            string[] rows = { "源通道,帧ID,帧类型,帧格式,CAN类型,方向,长度,数据", "CAN0,0x0123,数据帧,标准帧,CAN,Rx,2,01 02", "CAN1,0x001ABCDE,数据帧,扩展帧,CAN,Rx,1,0A" };
            Assert.Equal(rows, Csv(Assert.Single(Directory.GetFiles(dir, "export_file*.csv"))));
            Assert.Equal(rows.Concat(new[] { "CAN0,0x0456,数据帧,标准帧,CAN,Rx,1,03" }), Csv(Path.Combine(dir, "grid.csv")));
            Directory.Delete(dir, true);
        }
    }
}
