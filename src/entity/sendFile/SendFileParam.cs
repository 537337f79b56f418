/*
 * Plain settings object for sending frames read from a file. The constructor sets the coded
 * choices to 0, the ID to 1, the length to 8 and the path to empty, and leaves the count, rows and
 * interval at 0.
 */
namespace Usb_can.entity.sendFile
{
    public class SendFileParam
    {
        public int fileType; //CSV/文本文件 
        public int sendMode; //顺序发送/循环发送
        public int frameType; //CAN2.0/CANFD
        public int id; //ID
        public int len;

        public int eachSendQty;//每次发送行数
        public int eachSendTime; //每次发送间隔时间ms

        public int sendCount;  //发送次数
        public string fileUrl; //发送的文件地址
        public SendFileParam()
        {
            fileType = 0;
            sendMode = 0;
            frameType = 0;
            id = 1;
            len = 8;
            fileUrl = "";
        }
    }
}
