namespace WiiLabTest
{
    partial class WiimoteInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblButtons = new System.Windows.Forms.Label();
            this.lblAccel = new System.Windows.Forms.Label();
            this.lblIR = new System.Windows.Forms.Label();
            this.lblBattery = new System.Windows.Forms.Label();
            this.chkLED1 = new System.Windows.Forms.CheckBox();
            this.chkLED2 = new System.Windows.Forms.CheckBox();
            this.chkLED3 = new System.Windows.Forms.CheckBox();
            this.chkLED4 = new System.Windows.Forms.CheckBox();
            this.lblExtension = new System.Windows.Forms.Label();
            this.lblNunchuk = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblButtons
            // 
            this.lblButtons.AutoSize = true;
            this.lblButtons.Location = new System.Drawing.Point(16, 16);
            this.lblButtons.Name = "lblButtons";
            this.lblButtons.Size = new System.Drawing.Size(100, 13);
            this.lblButtons.TabIndex = 0;
            this.lblButtons.Text = "Buttons:";
            // 
            // lblAccel
            // 
            this.lblAccel.AutoSize = true;
            this.lblAccel.Location = new System.Drawing.Point(16, 44);
            this.lblAccel.Name = "lblAccel";
            this.lblAccel.Size = new System.Drawing.Size(100, 13);
            this.lblAccel.TabIndex = 1;
            this.lblAccel.Text = "Accelerometer:";
            // 
            // lblIR
            // 
            this.lblIR.AutoSize = true;
            this.lblIR.Location = new System.Drawing.Point(16, 72);
            this.lblIR.Name = "lblIR";
            this.lblIR.Size = new System.Drawing.Size(100, 13);
            this.lblIR.TabIndex = 2;
            this.lblIR.Text = "IR:";
            // 
            // lblBattery
            // 
            this.lblBattery.AutoSize = true;
            this.lblBattery.Location = new System.Drawing.Point(16, 100);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new System.Drawing.Size(100, 13);
            this.lblBattery.TabIndex = 3;
            this.lblBattery.Text = "Battery:";
            // 
            // chkLED1
            // 
            this.chkLED1.AutoSize = true;
            this.chkLED1.Location = new System.Drawing.Point(16, 128);
            this.chkLED1.Name = "chkLED1";
            this.chkLED1.Size = new System.Drawing.Size(55, 17);
            this.chkLED1.TabIndex = 4;
            this.chkLED1.Text = "LED 1";
            this.chkLED1.UseVisualStyleBackColor = true;
            // 
            // chkLED2
            // 
            this.chkLED2.AutoSize = true;
            this.chkLED2.Location = new System.Drawing.Point(76, 128);
            this.chkLED2.Name = "chkLED2";
            this.chkLED2.Size = new System.Drawing.Size(55, 17);
            this.chkLED2.TabIndex = 5;
            this.chkLED2.Text = "LED 2";
            this.chkLED2.UseVisualStyleBackColor = true;
            // 
            // chkLED3
            // 
            this.chkLED3.AutoSize = true;
            this.chkLED3.Location = new System.Drawing.Point(136, 128);
            this.chkLED3.Name = "chkLED3";
            this.chkLED3.Size = new System.Drawing.Size(55, 17);
            this.chkLED3.TabIndex = 6;
            this.chkLED3.Text = "LED 3";
            this.chkLED3.UseVisualStyleBackColor = true;
            // 
            // chkLED4
            // 
            this.chkLED4.AutoSize = true;
            this.chkLED4.Location = new System.Drawing.Point(196, 128);
            this.chkLED4.Name = "chkLED4";
            this.chkLED4.Size = new System.Drawing.Size(55, 17);
            this.chkLED4.TabIndex = 7;
            this.chkLED4.Text = "LED 4";
            this.chkLED4.UseVisualStyleBackColor = true;
            // 
            // lblExtension
            // 
            this.lblExtension.AutoSize = true;
            this.lblExtension.Location = new System.Drawing.Point(16, 160);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(100, 13);
            this.lblExtension.TabIndex = 8;
            this.lblExtension.Text = "Extension: None";
            // 
            // lblNunchuk
            // 
            this.lblNunchuk.AutoSize = true;
            this.lblNunchuk.Location = new System.Drawing.Point(16, 188);
            this.lblNunchuk.Name = "lblNunchuk";
            this.lblNunchuk.Size = new System.Drawing.Size(100, 13);
            this.lblNunchuk.TabIndex = 9;
            this.lblNunchuk.Text = "";
            // 
            // WiimoteInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNunchuk);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.chkLED4);
            this.Controls.Add(this.chkLED3);
            this.Controls.Add(this.chkLED2);
            this.Controls.Add(this.chkLED1);
            this.Controls.Add(this.lblBattery);
            this.Controls.Add(this.lblIR);
            this.Controls.Add(this.lblAccel);
            this.Controls.Add(this.lblButtons);
            this.Name = "WiimoteInfo";
            this.Size = new System.Drawing.Size(438, 423);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblButtons;
        private System.Windows.Forms.Label lblAccel;
        private System.Windows.Forms.Label lblIR;
        private System.Windows.Forms.Label lblBattery;
        public System.Windows.Forms.CheckBox chkLED1;
        public System.Windows.Forms.CheckBox chkLED2;
        public System.Windows.Forms.CheckBox chkLED3;
        public System.Windows.Forms.CheckBox chkLED4;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.Label lblNunchuk;
    }
}
