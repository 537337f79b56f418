/*
 * Rebuilds the per-model port lists from the registry. It first gathers the port names now listed
 * under SERIALCOMM, then walks every recorded instance of each model's VID&PID and keeps those
 * whose PortName appears in that list. Instances stay under Enum after unplugging, so the
 * SERIALCOMM check limits the result to present devices. The finished model replaces usb_model_c
 * only at the end, so readers of it never see a half-filled scan.
 */
using System;
using Microsoft.Win32;
using Usb_can.can_py;

namespace Usb_can.tool
{
    /// <summary>
    /// 扫描已接入的USB-CAN适配器
    /// Windows 把USB串口设备记在 Enum\USB\VID&PID\实例\Device Parameters 的 PortName 下，
    /// 在用的串口记在 HARDWARE\DEVICEMAP\SERIALCOMM 下。
    /// </summary>
    public class Usb_info
    {
        /// <summary>
        /// 最近一次扫描的结果
        /// </summary>
        public static Usb_Model_C usb_model_c = new Usb_Model_C();

        public void init_model()
        {
            Usb_Model_C model_c = new Usb_Model_C();
            String[] port_arr = new String[0];
            RegistryKey comm_key = Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM");
            if (comm_key != null)
            {
                String[] names = comm_key.GetValueNames();
                port_arr = new String[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    // The value data, not the value names, are the port names matched below; "" +
                    // turns a missing value into an empty string.
                    port_arr[i] = "" + comm_key.GetValue(names[i]);
                }
                comm_key.Close();
            }
            for (int i = 0; i < model_c.model_sum_arr.Length; i++)
            {
                model_c.model_sum_arr[i] = 0;
                // Every model gets a fresh entry with its VID and PID even when nothing is found,
                // so a zero count still has an entry.
                model_c.usb_mode_arr[i] = new Usb_Mode();
                model_c.usb_mode_arr[i].vid = model_c.vid_arr[i];
                model_c.usb_mode_arr[i].pid = model_c.pid_arr[i];
                RegistryKey usb_key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\" + model_c.vid_arr[i] + "&" + model_c.pid_arr[i]);
                if (usb_key == null)
                {
                    continue;
                }
                foreach (String serial in usb_key.GetSubKeyNames())
                {
                    RegistryKey param_key = usb_key.OpenSubKey(serial + "\\Device Parameters");
                    if (param_key == null)
                    {
                        continue;
                    }
                    String port_name = "" + param_key.GetValue("PortName");
                    param_key.Close();
                    // Each model is capped at MAX_USBMODEL_PORT ports, and later matches are
                    // skipped.
                    if (Array.IndexOf(port_arr, port_name) < 0 || model_c.model_sum_arr[i] >= UtilParam.MAX_USBMODEL_PORT)
                    {
                        continue;
                    }
                    Usb_model_port port = new Usb_model_port();
                    port.portName = port_name;
                    model_c.usb_mode_arr[i].usb_ports[model_c.model_sum_arr[i]] = port;
                    model_c.model_sum_arr[i]++;
                }
                usb_key.Close();
            }
            usb_model_c = model_c;
        }
    }
    /// <summary>
    /// 一个适配器的串口
    /// </summary>
    public class Usb_model_port
    {
        public string portName;
    }
}
