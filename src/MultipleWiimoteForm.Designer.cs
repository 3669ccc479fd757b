namespace WiiLabTest
{
    partial class MultipleWiimoteForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleWiimoteForm));
            this.tabWiimotes = new System.Windows.Forms.TabControl();
            this.btnConnectWM1 = new System.Windows.Forms.Button();
            this.btnConnectWM2 = new System.Windows.Forms.Button();
            this.btnConnectWM3 = new System.Windows.Forms.Button();
            this.btnConnectWM4 = new System.Windows.Forms.Button();
            this.lblConnectWM1 = new System.Windows.Forms.Label();
            this.lblConnectWM2 = new System.Windows.Forms.Label();
            this.lblConnectWM3 = new System.Windows.Forms.Label();
            this.lblConnectWM4 = new System.Windows.Forms.Label();
            this.lblNumWMAttached = new System.Windows.Forms.Label();
            this.btnFindWiimotes = new System.Windows.Forms.Button();
            this.btnTestMatlabConnection = new System.Windows.Forms.Button();
            this.lblTestMatlab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tabWiimotes
            // 
            this.tabWiimotes.Location = new System.Drawing.Point(277, 0);
            this.tabWiimotes.Name = "tabWiimotes";
            this.tabWiimotes.SelectedIndex = 0;
            this.tabWiimotes.Size = new System.Drawing.Size(446, 449);
            this.tabWiimotes.TabIndex = 0;
            // 
            // btnConnectWM1
            // 
            this.btnConnectWM1.Location = new System.Drawing.Point(124, 143);
            this.btnConnectWM1.Name = "btnConnectWM1";
            this.btnConnectWM1.Size = new System.Drawing.Size(100, 23);
            this.btnConnectWM1.TabIndex = 1;
            this.btnConnectWM1.Text = "Connect";
            this.btnConnectWM1.UseVisualStyleBackColor = true;
            this.btnConnectWM1.Click += new System.EventHandler(this.btnConnectWM1_Click);
            // 
            // btnConnectWM2
            // 
            this.btnConnectWM2.Location = new System.Drawing.Point(124, 172);
            this.btnConnectWM2.Name = "btnConnectWM2";
            this.btnConnectWM2.Size = new System.Drawing.Size(100, 23);
            this.btnConnectWM2.TabIndex = 2;
            this.btnConnectWM2.Text = "Connect";
            this.btnConnectWM2.UseVisualStyleBackColor = true;
            this.btnConnectWM2.Click += new System.EventHandler(this.btnConnectWM2_Click);
            // 
            // btnConnectWM3
            // 
            this.btnConnectWM3.Location = new System.Drawing.Point(124, 201);
            this.btnConnectWM3.Name = "btnConnectWM3";
            this.btnConnectWM3.Size = new System.Drawing.Size(100, 23);
            this.btnConnectWM3.TabIndex = 3;
            this.btnConnectWM3.Text = "Connect";
            this.btnConnectWM3.UseVisualStyleBackColor = true;
            this.btnConnectWM3.Click += new System.EventHandler(this.btnConnectWM3_Click);
            // 
            // btnConnectWM4
            // 
            this.btnConnectWM4.Location = new System.Drawing.Point(124, 230);
            this.btnConnectWM4.Name = "btnConnectWM4";
            this.btnConnectWM4.Size = new System.Drawing.Size(100, 23);
            this.btnConnectWM4.TabIndex = 4;
            this.btnConnectWM4.Text = "Connect";
            this.btnConnectWM4.UseVisualStyleBackColor = true;
            this.btnConnectWM4.Click += new System.EventHandler(this.btnConnectWM4_Click);
            // 
            // lblConnectWM1
            // 
            this.lblConnectWM1.AutoSize = true;
            this.lblConnectWM1.Location = new System.Drawing.Point(42, 148);
            this.lblConnectWM1.Name = "lblConnectWM1";
            this.lblConnectWM1.Size = new System.Drawing.Size(54, 13);
            this.lblConnectWM1.TabIndex = 5;
            this.lblConnectWM1.Text = "Wiimote 1";
            // 
            // lblConnectWM2
            // 
            this.lblConnectWM2.AutoSize = true;
            this.lblConnectWM2.Location = new System.Drawing.Point(42, 177);
            this.lblConnectWM2.Name = "lblConnectWM2";
            this.lblConnectWM2.Size = new System.Drawing.Size(54, 13);
            this.lblConnectWM2.TabIndex = 6;
            this.lblConnectWM2.Text = "Wiimote 2";
            // 
            // lblConnectWM3
            // 
            this.lblConnectWM3.AutoSize = true;
            this.lblConnectWM3.Location = new System.Drawing.Point(42, 206);
            this.lblConnectWM3.Name = "lblConnectWM3";
            this.lblConnectWM3.Size = new System.Drawing.Size(54, 13);
            this.lblConnectWM3.TabIndex = 7;
            this.lblConnectWM3.Text = "Wiimote 3";
            // 
            // lblConnectWM4
            // 
            this.lblConnectWM4.AutoSize = true;
            this.lblConnectWM4.Location = new System.Drawing.Point(42, 235);
            this.lblConnectWM4.Name = "lblConnectWM4";
            this.lblConnectWM4.Size = new System.Drawing.Size(54, 13);
            this.lblConnectWM4.TabIndex = 8;
            this.lblConnectWM4.Text = "Wiimote 4";
            // 
            // lblNumWMAttached
            // 
            this.lblNumWMAttached.AutoSize = true;
            this.lblNumWMAttached.Location = new System.Drawing.Point(16, 66);
            this.lblNumWMAttached.Name = "lblNumWMAttached";
            this.lblNumWMAttached.Size = new System.Drawing.Size(244, 13);
            this.lblNumWMAttached.TabIndex = 9;
            this.lblNumWMAttached.Text = "There are # Wiimotes connected to this computer.";
            // 
            // btnFindWiimotes
            // 
            this.btnFindWiimotes.Location = new System.Drawing.Point(79, 40);
            this.btnFindWiimotes.Name = "btnFindWiimotes";
            this.btnFindWiimotes.Size = new System.Drawing.Size(100, 23);
            this.btnFindWiimotes.TabIndex = 10;
            this.btnFindWiimotes.Text = "Find All Wiimotes";
            this.btnFindWiimotes.UseVisualStyleBackColor = true;
            this.btnFindWiimotes.Click += new System.EventHandler(this.btnFindWiimotes_Click);
            // 
            // btnTestMatlabConnection
            // 
            this.btnTestMatlabConnection.Location = new System.Drawing.Point(79, 353);
            this.btnTestMatlabConnection.Name = "btnTestMatlabConnection";
            this.btnTestMatlabConnection.Size = new System.Drawing.Size(100, 23);
            this.btnTestMatlabConnection.TabIndex = 11;
            this.btnTestMatlabConnection.Text = "Test Matlab";
            this.btnTestMatlabConnection.UseVisualStyleBackColor = true;
            this.btnTestMatlabConnection.Click += new System.EventHandler(this.btnTestMatlabConnection_Click);
            // 
            // lblTestMatlab
            // 
            this.lblTestMatlab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTestMatlab.AutoSize = true;
            this.lblTestMatlab.Location = new System.Drawing.Point(28, 337);
            this.lblTestMatlab.Name = "lblTestMatlab";
            this.lblTestMatlab.Size = new System.Drawing.Size(232, 13);
            this.lblTestMatlab.TabIndex = 12;
            this.lblTestMatlab.Text = "Test Matlab's ability to connect to the Wiimotes.";
            // 
            // MultipleWiimoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 448);
            this.Controls.Add(this.lblTestMatlab);
            this.Controls.Add(this.btnTestMatlabConnection);
            this.Controls.Add(this.btnFindWiimotes);
            this.Controls.Add(this.lblNumWMAttached);
            this.Controls.Add(this.lblConnectWM4);
            this.Controls.Add(this.lblConnectWM3);
            this.Controls.Add(this.lblConnectWM2);
            this.Controls.Add(this.lblConnectWM1);
            this.Controls.Add(this.btnConnectWM4);
            this.Controls.Add(this.btnConnectWM3);
            this.Controls.Add(this.btnConnectWM2);
            this.Controls.Add(this.btnConnectWM1);
            this.Controls.Add(this.tabWiimotes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MultipleWiimoteForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multiple Wiimote Tester";
            this.Load += new System.EventHandler(this.MultipleWiimoteForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultipleWiimoteForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabWiimotes;
        private System.Windows.Forms.Button btnConnectWM1;
        private System.Windows.Forms.Button btnConnectWM2;
        private System.Windows.Forms.Button btnConnectWM3;
        private System.Windows.Forms.Button btnConnectWM4;
        private System.Windows.Forms.Label lblConnectWM1;
        private System.Windows.Forms.Label lblConnectWM2;
        private System.Windows.Forms.Label lblConnectWM3;
        private System.Windows.Forms.Label lblConnectWM4;
        private System.Windows.Forms.Label lblNumWMAttached;
        private System.Windows.Forms.Button btnFindWiimotes;
        private System.Windows.Forms.Button btnTestMatlabConnection;
        private System.Windows.Forms.Label lblTestMatlab;
    }
}
