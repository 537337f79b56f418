using System.Windows.Forms;
using Xunit;

namespace Usb_can.Tests
{
    public class UiSmokeTests
    {
        [Fact]
        public void Main_window_opens_and_message_boxes_are_recorded()
        {
            Form1 f = Ui.Main;
            Ui.Reset();
            Ui.Run(() =>
            {
                Assert.True(f.Visible);
                MessageBox.Show("hello");
                Assert.Contains("hello", Ui.Messages);
            });
        }
    }
}
