using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SocialAlarmClockConfig
{
    public partial class MainForm : Form
    {
        SerialPort _serial;

        public MainForm()
        {
            InitializeComponent();

            // Start compact
            Width = 435;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Start disabled until the device is connected
            panelSettings.Enabled = false;
        }

        private void butConnect_Click(object sender, EventArgs e)
        {
            // Find the new/old board port
            string port = ArduinoDevice.DetectDevicePort("2341", "804E"); // Original clock
            // The two clock models share vendor 2341 and differ only in product ID; the older
            // board is tried first.
            if (port == null) port = ArduinoDevice.DetectDevicePort("2341", "8054"); // Mini clock

            if (port != null)
            {
                Log("Device found on " + port);

                // The baud rate has to match the clock firmware's console speed.
                _serial = new SerialPort(port, 115200);
                
                butConnect.Enabled = false;
                panelSettings.Enabled = true;

                textSSID.Focus();

                StartListening();
            }
            else
            {
                Log("Device not found");
                MessageBox.Show("Device not found");
            }
        }

        private void butWrite_Click(object sender, EventArgs e)
        {
            try
            {
                StopListening();

                // The port is only reopened here after StopListening closed it, so no DataReceived
                // handler competes with the blocking reads below.
                _serial.Open();
                SerialWrite("!"); // Clear the input buffer
                SerialRead();

                // Set wifi connection details
                SerialWrite("wifi");
                string data = SerialRead();
                SerialWrite(textSSID.Text);
                data = SerialRead();
                // Passwords are masked in the log but still sent in plain text over the serial
                // line.
                SerialWrite(textPassword.Text, true);
                data = SerialRead();
                if (data != "ok") throw new Exception("Error setting wifi info");

                // Connect to wifi, this can take a while so it may overrun the serial read timeout!
                SerialWrite("connect");
                // The clock may stay silent past the read timeout while joining the network; keep
                // reading until it answers "ok" or "failed".
                do
                {
                    data = SerialRead();
                }
                while (data != "ok" && data != "failed"); // Ignore the timeouts
                if (data != "ok") throw new Exception("Could not connect to wifi");

                // Set GMT offset
                SerialWrite("gmt");
                data = SerialRead();
                SerialWrite(numericGMTOffset.Value.ToString());
                data = SerialRead();
                if (data != "ok") throw new Exception("Error setting GMT offset");

                // Set device password
                SerialWrite("password");
                data = SerialRead();
                SerialWrite(textDevicePassword.Text, true);
                data = SerialRead();
                if (data != "ok") throw new Exception("Error setting device password");

                // Write device settings
                SerialWrite("write");
                data = SerialRead();
                if (data != "ok") throw new Exception("Error saving data");

                // End console session
                SerialWrite("exit");
                data = SerialRead();

                MessageBox.Show("Success");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close before StartListening, which reopens the port and would fail if it were
                // still open.
                if (_serial.IsOpen) _serial.Close();
            }

            // Resume console monitoring whether the save succeeded or failed.
            StartListening();
        }

        // Write line to serial port with logging
        private void SerialWrite(string data, bool secret = false)
        {
            Log(">" + (secret ? "********" : data));
            _serial.WriteLine(data);
        }

        // Read with logging
        private string SerialRead()
        {
            string buffer = _serial.ReadLine().Trim();
            Log(buffer);
            return buffer;
        }

        // Start monitoring the serial port
        private void StartListening()
        {
            _serial.DataReceived += OnSerialReceived;
            _serial.Open();
        }

        // Stop monitoring the serial port
        private void StopListening()
        {
            if (_serial.IsOpen)
            {
                _serial.DataReceived -= OnSerialReceived;
                _serial.Close();
            }
        }

        // Device is sending a text line, process it
        private void OnSerialReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived fires on a worker thread, so the read and the log update are marshalled
            // to the UI thread without waiting, as Close waits for that thread.
            BeginInvoke(new Action(() =>
            {
                SerialRead();
            }));
        }

        // Write a line to the log stream
        private void Log(string message)
        {
            textLog.AppendText(message + "\r\n");
        }

        private void butAdvanced_Click(object sender, EventArgs e)
        {
            Width = 828;
        }

        // Send keystrokes to the device
        private void textSend_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && _serial != null)
            {
                SerialWrite(textSend.Text);
                textSend.Text = "";
                e.Handled = true;
            }
        }
    }
}
