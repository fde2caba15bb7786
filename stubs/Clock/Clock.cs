// Stand-in for the clock: a plain imitation of its firmware's serial console, not the firmware.
// Started with the model's USB product id (804E original clock, the default; 8054 mini clock), it
// plugs in as a socat pty linked at $WMI_ROOT/Win32_SerialPort/USB\VID_2341&PID_<pid>\<serial>
// (default root: the temp folder) and unplugs, the link going with socat, when it ends.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SocialAlarmClockConfig.Stubs
{
    static class Clock
    {
        static Process _socat;

        static void Main(string[] args)
        {
            string pid = args.Length > 0 ? args[0].ToUpper() : "804E";
            string root = Environment.GetEnvironmentVariable("WMI_ROOT");
            string folder = Path.Combine(string.IsNullOrEmpty(root) ? Path.GetTempPath() : root, "Win32_SerialPort");
            Directory.CreateDirectory(folder);
            string port = Path.Combine(folder, "USB\\VID_2341&PID_" + pid + "\\" + Process.GetCurrentProcess().Id);

            // socat ends, removing the link, once this program's end closes its input; Mono splits
            // the arguments as a shell does, and socat reads a backslash written twice
            ProcessStartInfo start = new ProcessStartInfo("socat", "'pty,raw,echo=0,link=" + port.Replace("\\", "\\\\") + "' STDIO");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            _socat = Process.Start(start);
            _socat.StandardInput.AutoFlush = true;
            while (!File.Exists(port)) Thread.Sleep(50);
            Console.WriteLine("Plugged in at " + port);

            string ssid = "", gmtOffset = "", line;
            while ((line = Receive()) != null)
            {
                switch (line)
                {
                    case "!":
                        Send("Clock console");
                        break;
                    case "wifi":
                        Send("SSID:");
                        ssid = Receive();
                        Send("Wifi password:");
                        Receive();
                        Send("ok");
                        break;
                    case "connect":
                        Send("Connecting to '" + ssid + "'...");
                        Send(ssid != "" ? "ok" : "failed");
                        break;
                    case "gmt":
                        Send("GMT offset:");
                        string offset = Receive();
                        int hours;
                        if (int.TryParse(offset, out hours))
                        {
                            gmtOffset = offset;
                            Send("ok");
                        }
                        else Send("Not a whole number of hours: " + offset);
                        break;
                    case "password":
                        Send("Device password:");
                        Receive();
                        Send("ok");
                        break;
                    case "write":
                        Console.WriteLine("Saved SSID '" + ssid + "', GMT offset " + gmtOffset);
                        Send("ok");
                        break;
                    case "exit":
                        Send("Bye");
                        break;
                    default:
                        Send("Unknown command: " + line);
                        break;
                }
            }
        }

        // Read a line from the port, echoed on this console
        static string Receive()
        {
            string line = _socat.StandardOutput.ReadLine();
            if (line != null) Console.WriteLine("< " + line);
            return line;
        }

        static void Send(string line)
        {
            _socat.StandardInput.WriteLine(line);
        }
    }
}
