/*
 * Error-count snapshot: int tx and rx counts for CAN0 to CAN3, plus one display row's time,
 * channel, error type and tx and rx counts.
 */
using System.IO.Ports;

namespace Usb_can.entity.status_all
{
    public class Status_All
    {
        public int can0_err_tx_cnt;
        public int can0_err_rx_cnt;
        public int can1_err_tx_cnt;
        public int can1_err_rx_cnt;
        public int can2_err_tx_cnt;
        public int can2_err_rx_cnt;
        public int can3_err_tx_cnt;
        public int can3_err_rx_cnt;
        //使用在UI中的变量

        public string times;
        public string chl;
        public string err_type;
        public int tx_err_cnt;
        public int rx_err_cnt;
    }
}
