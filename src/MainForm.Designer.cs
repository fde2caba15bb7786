namespace SocialAlarmClockConfig
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.Button butConnect;
        private System.Windows.Forms.TextBox textSSID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textLog;
        private System.Windows.Forms.NumericUpDown numericGMTOffset;
        private System.Windows.Forms.Button butWrite;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.Button butAdvanced;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.TextBox textSend;
        private System.Windows.Forms.TextBox textDevicePassword;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInstructions = new System.Windows.Forms.Label();
            this.butConnect = new System.Windows.Forms.Button();
            this.textSSID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textLog = new System.Windows.Forms.TextBox();
            this.numericGMTOffset = new System.Windows.Forms.NumericUpDown();
            this.butWrite = new System.Windows.Forms.Button();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.butAdvanced = new System.Windows.Forms.Button();
            this.textSend = new System.Windows.Forms.TextBox();
            this.textDevicePassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericGMTOffset)).BeginInit();
            this.panelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInstructions
            // 
            this.labelInstructions.AutoSize = true;
            this.labelInstructions.Location = new System.Drawing.Point(73, 24);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(299, 13);
            this.labelInstructions.TabIndex = 0;
            this.labelInstructions.Text = "Plug in the clock using a USB cable and then click Connect...";
            // 
            // butConnect
            // 
            this.butConnect.Location = new System.Drawing.Point(167, 45);
            this.butConnect.Name = "butConnect";
            this.butConnect.Size = new System.Drawing.Size(75, 23);
            this.butConnect.TabIndex = 1;
            this.butConnect.Text = "Connect";
            this.butConnect.UseVisualStyleBackColor = true;
            this.butConnect.Click += new System.EventHandler(this.butConnect_Click);
            // 
            // textSSID
            // 
            this.textSSID.Location = new System.Drawing.Point(174, 12);
            this.textSSID.Name = "textSSID";
            this.textSSID.Size = new System.Drawing.Size(195, 20);
            this.textSSID.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Wireless network name (SSID):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Wireless network password:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(104, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "GMT offset:";
            // 
            // textLog
            // 
            this.textLog.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLog.Location = new System.Drawing.Point(448, 45);
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textLog.Size = new System.Drawing.Size(343, 278);
            this.textLog.TabIndex = 8;
            // 
            // numericGMTOffset
            // 
            this.numericGMTOffset.Location = new System.Drawing.Point(174, 64);
            this.numericGMTOffset.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericGMTOffset.Minimum = new decimal(new int[] {
            24,
            0,
            0,
            -2147483648});
            this.numericGMTOffset.Name = "numericGMTOffset";
            this.numericGMTOffset.Size = new System.Drawing.Size(48, 20);
            this.numericGMTOffset.TabIndex = 4;
            this.numericGMTOffset.Value = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            // 
            // butWrite
            // 
            this.butWrite.Location = new System.Drawing.Point(155, 141);
            this.butWrite.Name = "butWrite";
            this.butWrite.Size = new System.Drawing.Size(75, 23);
            this.butWrite.TabIndex = 6;
            this.butWrite.Text = "Save";
            this.butWrite.UseVisualStyleBackColor = true;
            this.butWrite.Click += new System.EventHandler(this.butWrite_Click);
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.textDevicePassword);
            this.panelSettings.Controls.Add(this.label1);
            this.panelSettings.Controls.Add(this.textPassword);
            this.panelSettings.Controls.Add(this.butWrite);
            this.panelSettings.Controls.Add(this.label2);
            this.panelSettings.Controls.Add(this.numericGMTOffset);
            this.panelSettings.Controls.Add(this.label4);
            this.panelSettings.Controls.Add(this.textSSID);
            this.panelSettings.Controls.Add(this.label3);
            this.panelSettings.Enabled = false;
            this.panelSettings.Location = new System.Drawing.Point(12, 91);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(390, 184);
            this.panelSettings.TabIndex = 11;
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(174, 38);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(195, 20);
            this.textPassword.TabIndex = 3;
            // 
            // butAdvanced
            // 
            this.butAdvanced.Location = new System.Drawing.Point(314, 300);
            this.butAdvanced.Name = "butAdvanced";
            this.butAdvanced.Size = new System.Drawing.Size(88, 23);
            this.butAdvanced.TabIndex = 12;
            this.butAdvanced.Text = "Advanced >>";
            this.butAdvanced.UseVisualStyleBackColor = true;
            this.butAdvanced.Click += new System.EventHandler(this.butAdvanced_Click);
            // 
            // textSend
            // 
            this.textSend.Location = new System.Drawing.Point(448, 13);
            this.textSend.Name = "textSend";
            this.textSend.Size = new System.Drawing.Size(343, 20);
            this.textSend.TabIndex = 13;
            this.textSend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textSend_KeyPress);
            // 
            // textDevicePassword
            // 
            this.textDevicePassword.Location = new System.Drawing.Point(174, 90);
            this.textDevicePassword.Name = "textDevicePassword";
            this.textDevicePassword.PasswordChar = '*';
            this.textDevicePassword.Size = new System.Drawing.Size(195, 20);
            this.textDevicePassword.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Device password:";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(809, 335);
            this.Controls.Add(this.textSend);
            this.Controls.Add(this.butAdvanced);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.textLog);
            this.Controls.Add(this.butConnect);
            this.Controls.Add(this.labelInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Clock Configuration Utility";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericGMTOffset)).EndInit();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
