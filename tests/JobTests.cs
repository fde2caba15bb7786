// The program's jobs, through MainForm as Main creates it, against the stand-in clock (stubs/Clock)
// that each test plugs in itself. They run under Mono with stubs/modemlines.so preloaded.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SocialAlarmClockConfig.Tests
{
    /// <summary>
    /// xUnit builds a fresh instance for each test, so the constructor and Dispose give every test
    /// its own WMI folder, form and clock processes.
    /// </summary>
    public class JobTests : IDisposable
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A unique folder per instance keeps clocks plugged by one test out of another test's
        /// device search.
        /// </summary>
        readonly string _root = Path.Combine(Path.GetTempPath(), "wmi-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> _clocks = new List<Process>();
        /// <summary>
        /// Clock output arrives on event threads, so this list is read and written only under its
        /// own lock.
        /// </summary>
        readonly List<string> _clockOutput = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so the form exists before WMI_ROOT
        /// is set.
        /// </summary>
        readonly MainForm _form = new MainForm();

        public JobTests()
        {
            // The WMI searcher reads this variable when it searches, and each clock process
            // started later inherits it, so both use this test's folder.
            Environment.SetEnvironmentVariable("WMI_ROOT", _root);
            // Showing the form makes its buttons visible, which PerformClick needs before it
            // raises Click.
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
            // Killing a clock closes socat's input, so socat ends and removes the port link;
            // WaitForExit lets that finish before the folder is deleted.
            foreach (Process clock in _clocks)
            {
                clock.Kill();
                clock.WaitForExit();
            }
            // Only a plugged clock creates the folder, so a test without one has nothing to
            // delete.
            if (Directory.Exists(_root)) Directory.Delete(_root, true);
        }

        [Fact]
        public void StartOpensCompactWithTheSettingsDisabled()
        {
            Assert.Equal(435, _form.Width);
            Assert.False(Find("panelSettings").Enabled);
        }

        [Fact]
        public void ConnectFindsTheOriginalClockAndOpensItsPort()
        {
            string port = Plug("804E");
            Click("butConnect");

            // Plug returns the link path, which the log should show as the found port.
            Assert.Contains("Device found on " + port + "\r\n", Find("textLog").Text);
            Assert.True(Find("panelSettings").Enabled);
            Assert.True(Serial.IsOpen);
        }

        [Fact]
        public void ConnectWithoutAClockShowsDeviceNotFound()
        {
            Assert.Equal("Device not found", ClickAndCloseMessage("butConnect"));
            Assert.Equal("Device not found\r\n", Find("textLog").Text);
            Assert.False(Find("panelSettings").Enabled);
        }

        [Fact]
        public void DetectDevicePortMatchesTheUsbIdInAnyCase()
        {
            // Before any clock is plugged the class folder is missing, so the search finds
            // nothing.
            Assert.Null(ArduinoDevice.DetectDevicePort("2341", "804E"));

            string mini = Plug("8054");
            // Only a mini clock is plugged, so the search for the original model must skip it.
            Assert.Null(ArduinoDevice.DetectDevicePort("2341", "804E"));
            Assert.Equal(mini, ArduinoDevice.DetectDevicePort("2341", "8054"));

            string original = Plug("804E");
            // The path holds "804E", so the lowercase id must still match.
            Assert.Equal(original, ArduinoDevice.DetectDevicePort("2341", "804e"));
        }

        [Fact]
        public void SaveSendsTheSettingsAndShowsSuccess()
        {
            Connect();
            Find("textSSID").Text = "HomeNet";
            Find("textPassword").Text = "wifi-secret";
            ((NumericUpDown)Find("numericGMTOffset")).Value = 2;
            Find("textDevicePassword").Text = "clock-secret";

            Assert.Equal("Success", ClickAndCloseMessage("butWrite"));
            // The clock prints this on its write command, which shows the SSID and offset reached
            // it.
            WaitForClock("Saved SSID 'HomeNet', GMT offset 2");
            string log = Find("textLog").Text;
            // Both passwords are logged masked; splitting on '\n' leaves the '\r', so
            // ">********\r\n" gives ">********\r".
            Assert.Equal(2, log.Split('\n').Count(line => line == ">********\r"));
            Assert.DoesNotContain("secret", log);
            Assert.True(Serial.IsOpen);
        }

        [Fact]
        public void SaveWithAnEmptySsidShowsCouldNotConnect()
        {
            Connect();

            // The clock answers "failed" to connect when no SSID was sent.
            Assert.Equal("Could not connect to wifi", ClickAndCloseMessage("butWrite"));
            Assert.Contains("\r\nfailed\r\n", Find("textLog").Text);
            Assert.True(Serial.IsOpen);
        }

        [Fact]
        public void AdvancedWidensTheWindowToShowTheConsole()
        {
            Click("butAdvanced");

            Assert.Equal(828, _form.Width);
        }

        [Fact]
        public void ConsoleSendsTheTypedLine()
        {
            // The log stays empty because nothing is sent without a connected port.
            Type("before connecting");
            Assert.Equal("", Find("textLog").Text);

            Connect();
            Type("hello");

            // The clock echoes each line it receives after "< ".
            WaitForClock("< hello");
            Assert.EndsWith(">hello\r\n", Find("textLog").Text);
            Assert.Equal("", Find("textSend").Text);
        }

        [Fact]
        public void ConsoleMonitorLogsALineTheClockSends()
        {
            Connect();
            Type("!");
            WaitForClock("< !");

            // Mono never raises DataReceived: raise it from a worker thread, as .NET Framework does
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", Hidden, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            // The event args only have a non-public constructor, which takes the kind of data
            // received.
            object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), Hidden, null, new object[] { SerialData.Chars }, null);
            // The UI thread waits for that thread, as Close does
            Task received = Task.Run(() => raise.Invoke(Serial, new[] { args }));
            // The time limit makes a deadlock between the threads fail the test rather than hang
            // it.
            Assert.True(received.Wait(5000));
            // Pumps messages so any log update the handler queued to the UI thread runs before the
            // log is read.
            Application.DoEvents();

            Assert.EndsWith(">!\r\nClock console\r\n", Find("textLog").Text);
        }

        Control Find(string name)
        {
            // Searches nested controls too; Single throws if the name is missing or used twice.
            return _form.Controls.Find(name, true).Single();
        }

        SerialPort Serial
        {
            get { return (SerialPort)typeof(MainForm).GetField("_serial", Hidden).GetValue(_form); }
        }

        void Click(string button)
        {
            ((Button)Find(button)).PerformClick();
        }

        // Clicks the button and closes the message box it shows; returns the box's text
        string ClickAndCloseMessage(string button)
        {
            string text = null;
            // The form's click blocks inside the modal box's message loop, where this UI timer
            // still ticks and can find and close the box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != _form);
                // Ticks before the box opens do nothing; Stop then prevents a second read.
                if (box == null) return;
                timer.Stop();
                text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box); // Mono's message box
                box.Close();
            };
            timer.Start();
            // Returns once the box is closed; if no box appeared, text stays null.
            Click(button);
            timer.Dispose();
            return text;
        }

        // Types the line into the console's send box and presses Enter
        void Type(string line)
        {
            TextBox send = (TextBox)Find("textSend");
            send.Text = line;
            // Calls the protected handler with '\r' as if Enter were pressed, raising KeyPress.
            typeof(Control).GetMethod("OnKeyPress", Hidden).Invoke(send, new object[] { new KeyPressEventArgs('\r') });
        }

        // Plugs in a stand-in clock of the model and returns its port
        string Plug(string productId)
        {
            Process clock = new Process();
            // Runs the clock program from the test output folder under mono, passing the product
            // id.
            clock.StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Clock.exe") + "\" " + productId);
            clock.StartInfo.UseShellExecute = false;
            clock.StartInfo.RedirectStandardOutput = true;
            clock.OutputDataReceived += (sender, e) => { lock (_clockOutput) if (e.Data != null) _clockOutput.Add(e.Data); };
            // Lines from earlier clocks are counted first, so the wait below only looks at this
            // clock's output.
            int printed = _clockOutput.Count;
            clock.Start();
            clock.BeginOutputReadLine();
            _clocks.Add(clock);
            // Removes the prefix, leaving the port path.
            return WaitForClock("Plugged in at ", printed).Substring("Plugged in at ".Length);
        }

        void Connect()
        {
            Plug("804E");
            Click("butConnect");
        }

        // Waits for a clock to print a line that starts with the text, after the lines it skips
        string WaitForClock(string start, int skip = 0)
        {
            // 200 tries of 50 ms give a clock about ten seconds; the lock blocks appends while the
            // list is searched.
            for (int tries = 0; tries < 200; tries++)
            {
                lock (_clockOutput)
                {
                    string line = _clockOutput.Skip(skip).FirstOrDefault(printed => printed.StartsWith(start));
                    if (line != null) return line;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("The clock never printed " + start);
        }
    }
}
