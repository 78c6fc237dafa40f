// Stand-in for a device on a serial line (what TT_COM talks to), on one end of a pseudo-terminal pair;
// the program opens the other end (its SerialPortName setting). Blocks on the line are a length byte
// and that many bytes (DeviceCommunicationRS232). A ZylinderID request (data starting with A6) is
// answered with the 18-byte ZylinderID of DeviceDaten: access byte, device id (UID MSB, UID LSB,
// manufacturer), serial number, software version, device type (a MirivexDeviceType code), 5 unused
// bytes, 2 signature bytes.
// Start: socat pty,raw,echo=0,link=/tmp/ttyTT_COM pty,raw,echo=0,link=/tmp/ttyTT_COM-device &
//        mono SerialDevice.exe [device end [device type hex]]   (defaults: /tmp/ttyTT_COM-device, 71)
// The program's end, /tmp/ttyTT_COM, is what its SerialPortName setting names. It answers until stopped.
using System;
using System.IO;

namespace SerialDevice
{
    public static class Device
    {
        /// <summary>Answers ZylinderID requests on the device end until the line closes.</summary>
        public static void Run(string deviceEnd, byte deviceType)
        {
            // One stream each way: a single FileStream writes its read buffer back when it switches to writing.
            using (FileStream line = new FileStream(deviceEnd, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (FileStream answers = new FileStream(deviceEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                int length;
                while ((length = line.ReadByte()) >= 0)
                {
                    byte[] block = new byte[length];
                    for (int i = 0; i < length; i++) block[i] = (byte)line.ReadByte();
                    Console.WriteLine("request {0}", BitConverter.ToString(block));
                    if (length > 0 && block[0] == 0xA6)
                    {
                        byte[] answer = { 0x00, 0x12, 0x34, 0x02, 0x00, 0x01, 0xE2, 0x40, 0x02, 0x07, deviceType, 0, 0, 0, 0, 0, 0x5A, 0xA5 };
                        answers.WriteByte((byte)answer.Length);
                        answers.Write(answer, 0, answer.Length);
                        answers.Flush();
                        Console.WriteLine("answer {0}", BitConverter.ToString(answer));
                    }
                }
            }
        }

        public static void Main(string[] args)
        {
            Run(args.Length > 0 ? args[0] : "/tmp/ttyTT_COM-device", Convert.ToByte(args.Length > 1 ? args[1] : "71", 16));
        }
    }
}
