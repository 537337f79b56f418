/*
 * Two enums with explicit integer values, a mode selector and a tag selector.
 */
namespace Usb_can.enum_
{
    public enum Repeater_Mode
    {
        online  = 0,
        offline  = 1,
    }
    public enum Repeater_tag
    {
        no = 0,
        can0_can1 = 1,
        can1_can0 = 2,
        can0can1_con = 3,
    }


}
