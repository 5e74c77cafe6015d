// The stand-in for the DSP device (a device is not rebuilt): a console program that listens on
// 127.0.0.1, answers the program's info read with the proid and preset given on its command line,
// checks and decodes every command frame, applies it to its own state and prints one line per
// command.
// Usage: mono DeviceStub.exe [--port N] [--proid N] [--preset N] [--outnum N]
using System;
using System.Threading;

namespace DeviceStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5005, proId = 22, preset = 5, outNum = 8;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                int value = int.Parse(args[i + 1]);
                switch (args[i])
                {
                    case "--port": port = value; break;
                    case "--proid": proId = value; break;
                    case "--preset": preset = value; break;
                    case "--outnum": outNum = value; break;
                    default:
                        Console.Error.WriteLine("usage: DeviceStub.exe [--port N] [--proid N] [--preset N] [--outnum N]");
                        return 2;
                }
            }

            Device dev = new Device((ushort)proId, (byte)preset, outNum);
            dev.Line += line =>
            {
                Console.WriteLine(line);
                Console.Out.Flush();
            };
            port = dev.Start(port);
            Console.WriteLine("DeviceStub listening on 127.0.0.1:" + port + " proid=" + proId + " preset=" + preset);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
