namespace ZentaLio
{
    partial class FormRemoteControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericUpDownRemoteCtlChannel = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOutputAttnInc3dB = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGetOutputAttn = new System.Windows.Forms.Button();
            this.numericUpDownSetRemoteOutputAttn = new System.Windows.Forms.NumericUpDown();
            this.btnSetOutputAttn = new System.Windows.Forms.Button();
            this.btnOutputAttnDec1dB = new System.Windows.Forms.Button();
            this.btnOutputAttnInc1dB = new System.Windows.Forms.Button();
            this.btnOutputAttnDec3dB = new System.Windows.Forms.Button();
            this.gbOutputMuteCommands = new System.Windows.Forms.GroupBox();
            this.btnOutputMuteToggle = new System.Windows.Forms.Button();
            this.btnOutputMuteOn = new System.Windows.Forms.Button();
            this.btnOutputMuteOff = new System.Windows.Forms.Button();
            this.btnOutputMuteStatus = new System.Windows.Forms.Button();
            this.txtRemoteStatus = new System.Windows.Forms.TextBox();
            this.timerRemoteStatus = new System.Windows.Forms.Timer(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnGetPremixAttn = new System.Windows.Forms.Button();
            this.numericUpDownSetRemotePremixAttn = new System.Windows.Forms.NumericUpDown();
            this.btnSetPremixAttn = new System.Windows.Forms.Button();
            this.btnPremixAttnDec1dB = new System.Windows.Forms.Button();
            this.btnPremixAttnInc1dB = new System.Windows.Forms.Button();
            this.btnPremixAttnDec3dB = new System.Windows.Forms.Button();
            this.btnPremixAttnInc3dB = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnPremixMuteToggle = new System.Windows.Forms.Button();
            this.btnPremixMuteOn = new System.Windows.Forms.Button();
            this.btnPremixMuteOff = new System.Windows.Forms.Button();
            this.btnPremixMuteStatus = new System.Windows.Forms.Button();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.btnResetRemoteSettings = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRemoteCtlChannel)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetRemoteOutputAttn)).BeginInit();
            this.gbOutputMuteCommands.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetRemotePremixAttn)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownRemoteCtlChannel
            // 
            this.numericUpDownRemoteCtlChannel.Location = new System.Drawing.Point(97, 17);
            this.numericUpDownRemoteCtlChannel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownRemoteCtlChannel.Name = "numericUpDownRemoteCtlChannel";
            this.numericUpDownRemoteCtlChannel.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownRemoteCtlChannel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(37, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Channel:";
            // 
            // btnOutputAttnInc3dB
            // 
            this.btnOutputAttnInc3dB.AutoSize = true;
            this.btnOutputAttnInc3dB.Location = new System.Drawing.Point(20, 19);
            this.btnOutputAttnInc3dB.Name = "btnOutputAttnInc3dB";
            this.btnOutputAttnInc3dB.Size = new System.Drawing.Size(80, 23);
            this.btnOutputAttnInc3dB.TabIndex = 2;
            this.btnOutputAttnInc3dB.Text = "Increase 3dB";
            this.btnOutputAttnInc3dB.UseVisualStyleBackColor = true;
            this.btnOutputAttnInc3dB.Click += new System.EventHandler(this.btnOutputAttnInc3dB_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGetOutputAttn);
            this.groupBox1.Controls.Add(this.numericUpDownSetRemoteOutputAttn);
            this.groupBox1.Controls.Add(this.btnSetOutputAttn);
            this.groupBox1.Controls.Add(this.btnOutputAttnDec1dB);
            this.groupBox1.Controls.Add(this.btnOutputAttnInc1dB);
            this.groupBox1.Controls.Add(this.btnOutputAttnDec3dB);
            this.groupBox1.Controls.Add(this.btnOutputAttnInc3dB);
            this.groupBox1.Location = new System.Drawing.Point(37, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 153);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Output Attenuation Commands";
            // 
            // btnGetOutputAttn
            // 
            this.btnGetOutputAttn.AutoSize = true;
            this.btnGetOutputAttn.Location = new System.Drawing.Point(20, 106);
            this.btnGetOutputAttn.Name = "btnGetOutputAttn";
            this.btnGetOutputAttn.Size = new System.Drawing.Size(80, 23);
            this.btnGetOutputAttn.TabIndex = 7;
            this.btnGetOutputAttn.Text = "Get Attn";
            this.btnGetOutputAttn.UseVisualStyleBackColor = true;
            this.btnGetOutputAttn.Click += new System.EventHandler(this.btnGetOutputAttn_Click);
            // 
            // numericUpDownSetRemoteOutputAttn
            // 
            this.numericUpDownSetRemoteOutputAttn.Location = new System.Drawing.Point(109, 77);
            this.numericUpDownSetRemoteOutputAttn.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownSetRemoteOutputAttn.Name = "numericUpDownSetRemoteOutputAttn";
            this.numericUpDownSetRemoteOutputAttn.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownSetRemoteOutputAttn.TabIndex = 4;
            // 
            // btnSetOutputAttn
            // 
            this.btnSetOutputAttn.AutoSize = true;
            this.btnSetOutputAttn.Location = new System.Drawing.Point(20, 77);
            this.btnSetOutputAttn.Name = "btnSetOutputAttn";
            this.btnSetOutputAttn.Size = new System.Drawing.Size(80, 23);
            this.btnSetOutputAttn.TabIndex = 6;
            this.btnSetOutputAttn.Text = "Set Attn";
            this.btnSetOutputAttn.UseVisualStyleBackColor = true;
            this.btnSetOutputAttn.Click += new System.EventHandler(this.btnSetOutputAttn_Click);
            // 
            // btnOutputAttnDec1dB
            // 
            this.btnOutputAttnDec1dB.AutoSize = true;
            this.btnOutputAttnDec1dB.Location = new System.Drawing.Point(109, 48);
            this.btnOutputAttnDec1dB.Name = "btnOutputAttnDec1dB";
            this.btnOutputAttnDec1dB.Size = new System.Drawing.Size(85, 23);
            this.btnOutputAttnDec1dB.TabIndex = 5;
            this.btnOutputAttnDec1dB.Text = "Decrease 1dB";
            this.btnOutputAttnDec1dB.UseVisualStyleBackColor = true;
            this.btnOutputAttnDec1dB.Click += new System.EventHandler(this.btnOutputAttnDec1dB_Click);
            // 
            // btnOutputAttnInc1dB
            // 
            this.btnOutputAttnInc1dB.AutoSize = true;
            this.btnOutputAttnInc1dB.Location = new System.Drawing.Point(20, 48);
            this.btnOutputAttnInc1dB.Name = "btnOutputAttnInc1dB";
            this.btnOutputAttnInc1dB.Size = new System.Drawing.Size(80, 23);
            this.btnOutputAttnInc1dB.TabIndex = 4;
            this.btnOutputAttnInc1dB.Text = "Increase 1dB";
            this.btnOutputAttnInc1dB.UseVisualStyleBackColor = true;
            this.btnOutputAttnInc1dB.Click += new System.EventHandler(this.btnOutputAttnInc1dB_Click);
            // 
            // btnOutputAttnDec3dB
            // 
            this.btnOutputAttnDec3dB.AutoSize = true;
            this.btnOutputAttnDec3dB.Location = new System.Drawing.Point(109, 19);
            this.btnOutputAttnDec3dB.Name = "btnOutputAttnDec3dB";
            this.btnOutputAttnDec3dB.Size = new System.Drawing.Size(85, 23);
            this.btnOutputAttnDec3dB.TabIndex = 3;
            this.btnOutputAttnDec3dB.Text = "Decrease 3dB";
            this.btnOutputAttnDec3dB.UseVisualStyleBackColor = true;
            this.btnOutputAttnDec3dB.Click += new System.EventHandler(this.btnOutputAttnDec3dB_Click);
            // 
            // gbOutputMuteCommands
            // 
            this.gbOutputMuteCommands.Controls.Add(this.btnOutputMuteToggle);
            this.gbOutputMuteCommands.Controls.Add(this.btnOutputMuteOn);
            this.gbOutputMuteCommands.Controls.Add(this.btnOutputMuteOff);
            this.gbOutputMuteCommands.Controls.Add(this.btnOutputMuteStatus);
            this.gbOutputMuteCommands.Location = new System.Drawing.Point(37, 220);
            this.gbOutputMuteCommands.Name = "gbOutputMuteCommands";
            this.gbOutputMuteCommands.Size = new System.Drawing.Size(216, 100);
            this.gbOutputMuteCommands.TabIndex = 15;
            this.gbOutputMuteCommands.TabStop = false;
            this.gbOutputMuteCommands.Text = "Output Mute Commands";
            // 
            // btnOutputMuteToggle
            // 
            this.btnOutputMuteToggle.Location = new System.Drawing.Point(114, 30);
            this.btnOutputMuteToggle.Name = "btnOutputMuteToggle";
            this.btnOutputMuteToggle.Size = new System.Drawing.Size(89, 23);
            this.btnOutputMuteToggle.TabIndex = 9;
            this.btnOutputMuteToggle.Text = "Mute Toggle";
            this.btnOutputMuteToggle.UseVisualStyleBackColor = true;
            this.btnOutputMuteToggle.Click += new System.EventHandler(this.btnOutputMuteToggle_Click);
            // 
            // btnOutputMuteOn
            // 
            this.btnOutputMuteOn.Location = new System.Drawing.Point(19, 30);
            this.btnOutputMuteOn.Name = "btnOutputMuteOn";
            this.btnOutputMuteOn.Size = new System.Drawing.Size(89, 23);
            this.btnOutputMuteOn.TabIndex = 7;
            this.btnOutputMuteOn.Text = "Mute On";
            this.btnOutputMuteOn.UseVisualStyleBackColor = true;
            this.btnOutputMuteOn.Click += new System.EventHandler(this.btnOutputMuteOn_Click);
            // 
            // btnOutputMuteOff
            // 
            this.btnOutputMuteOff.Location = new System.Drawing.Point(19, 59);
            this.btnOutputMuteOff.Name = "btnOutputMuteOff";
            this.btnOutputMuteOff.Size = new System.Drawing.Size(89, 23);
            this.btnOutputMuteOff.TabIndex = 8;
            this.btnOutputMuteOff.Text = "Mute Off";
            this.btnOutputMuteOff.UseVisualStyleBackColor = true;
            this.btnOutputMuteOff.Click += new System.EventHandler(this.btnOutputMuteOff_Click);
            // 
            // btnOutputMuteStatus
            // 
            this.btnOutputMuteStatus.Location = new System.Drawing.Point(114, 59);
            this.btnOutputMuteStatus.Name = "btnOutputMuteStatus";
            this.btnOutputMuteStatus.Size = new System.Drawing.Size(89, 23);
            this.btnOutputMuteStatus.TabIndex = 6;
            this.btnOutputMuteStatus.Text = "Mute Status";
            this.btnOutputMuteStatus.UseVisualStyleBackColor = true;
            this.btnOutputMuteStatus.Click += new System.EventHandler(this.btnOutputMuteStatus_Click);
            // 
            // txtRemoteStatus
            // 
            this.txtRemoteStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRemoteStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemoteStatus.Location = new System.Drawing.Point(12, 379);
            this.txtRemoteStatus.Multiline = true;
            this.txtRemoteStatus.Name = "txtRemoteStatus";
            this.txtRemoteStatus.ReadOnly = true;
            this.txtRemoteStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemoteStatus.Size = new System.Drawing.Size(514, 130);
            this.txtRemoteStatus.TabIndex = 16;
            // 
            // timerRemoteStatus
            // 
            this.timerRemoteStatus.Tick += new System.EventHandler(this.timerRemoteStatus_Tick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnGetPremixAttn);
            this.groupBox2.Controls.Add(this.numericUpDownSetRemotePremixAttn);
            this.groupBox2.Controls.Add(this.btnSetPremixAttn);
            this.groupBox2.Controls.Add(this.btnPremixAttnDec1dB);
            this.groupBox2.Controls.Add(this.btnPremixAttnInc1dB);
            this.groupBox2.Controls.Add(this.btnPremixAttnDec3dB);
            this.groupBox2.Controls.Add(this.btnPremixAttnInc3dB);
            this.groupBox2.Location = new System.Drawing.Point(310, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(216, 153);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Premix Attenuation Commands";
            // 
            // btnGetPremixAttn
            // 
            this.btnGetPremixAttn.AutoSize = true;
            this.btnGetPremixAttn.Location = new System.Drawing.Point(20, 106);
            this.btnGetPremixAttn.Name = "btnGetPremixAttn";
            this.btnGetPremixAttn.Size = new System.Drawing.Size(80, 23);
            this.btnGetPremixAttn.TabIndex = 7;
            this.btnGetPremixAttn.Text = "Get Attn";
            this.btnGetPremixAttn.UseVisualStyleBackColor = true;
            this.btnGetPremixAttn.Click += new System.EventHandler(this.btnGetPremixAttn_Click);
            // 
            // numericUpDownSetRemotePremixAttn
            // 
            this.numericUpDownSetRemotePremixAttn.Location = new System.Drawing.Point(109, 77);
            this.numericUpDownSetRemotePremixAttn.Name = "numericUpDownSetRemotePremixAttn";
            this.numericUpDownSetRemotePremixAttn.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownSetRemotePremixAttn.TabIndex = 4;
            // 
            // btnSetPremixAttn
            // 
            this.btnSetPremixAttn.AutoSize = true;
            this.btnSetPremixAttn.Location = new System.Drawing.Point(20, 77);
            this.btnSetPremixAttn.Name = "btnSetPremixAttn";
            this.btnSetPremixAttn.Size = new System.Drawing.Size(80, 23);
            this.btnSetPremixAttn.TabIndex = 6;
            this.btnSetPremixAttn.Text = "Set Attn";
            this.btnSetPremixAttn.UseVisualStyleBackColor = true;
            this.btnSetPremixAttn.Click += new System.EventHandler(this.btnSetPremixAttn_Click);
            // 
            // btnPremixAttnDec1dB
            // 
            this.btnPremixAttnDec1dB.AutoSize = true;
            this.btnPremixAttnDec1dB.Location = new System.Drawing.Point(109, 48);
            this.btnPremixAttnDec1dB.Name = "btnPremixAttnDec1dB";
            this.btnPremixAttnDec1dB.Size = new System.Drawing.Size(85, 23);
            this.btnPremixAttnDec1dB.TabIndex = 5;
            this.btnPremixAttnDec1dB.Text = "Decrease 1dB";
            this.btnPremixAttnDec1dB.UseVisualStyleBackColor = true;
            this.btnPremixAttnDec1dB.Click += new System.EventHandler(this.btnPremixAttnDec1dB_Click);
            // 
            // btnPremixAttnInc1dB
            // 
            this.btnPremixAttnInc1dB.AutoSize = true;
            this.btnPremixAttnInc1dB.Location = new System.Drawing.Point(20, 48);
            this.btnPremixAttnInc1dB.Name = "btnPremixAttnInc1dB";
            this.btnPremixAttnInc1dB.Size = new System.Drawing.Size(80, 23);
            this.btnPremixAttnInc1dB.TabIndex = 4;
            this.btnPremixAttnInc1dB.Text = "Increase 1dB";
            this.btnPremixAttnInc1dB.UseVisualStyleBackColor = true;
            this.btnPremixAttnInc1dB.Click += new System.EventHandler(this.btnPremixAttnInc1dB_Click);
            // 
            // btnPremixAttnDec3dB
            // 
            this.btnPremixAttnDec3dB.AutoSize = true;
            this.btnPremixAttnDec3dB.Location = new System.Drawing.Point(109, 19);
            this.btnPremixAttnDec3dB.Name = "btnPremixAttnDec3dB";
            this.btnPremixAttnDec3dB.Size = new System.Drawing.Size(85, 23);
            this.btnPremixAttnDec3dB.TabIndex = 3;
            this.btnPremixAttnDec3dB.Text = "Decrease 3dB";
            this.btnPremixAttnDec3dB.UseVisualStyleBackColor = true;
            this.btnPremixAttnDec3dB.Click += new System.EventHandler(this.btnPremixAttnDec3dB_Click);
            // 
            // btnPremixAttnInc3dB
            // 
            this.btnPremixAttnInc3dB.AutoSize = true;
            this.btnPremixAttnInc3dB.Location = new System.Drawing.Point(20, 19);
            this.btnPremixAttnInc3dB.Name = "btnPremixAttnInc3dB";
            this.btnPremixAttnInc3dB.Size = new System.Drawing.Size(80, 23);
            this.btnPremixAttnInc3dB.TabIndex = 2;
            this.btnPremixAttnInc3dB.Text = "Increase 3dB";
            this.btnPremixAttnInc3dB.UseVisualStyleBackColor = true;
            this.btnPremixAttnInc3dB.Click += new System.EventHandler(this.btnPremixAttnInc3dB_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnPremixMuteToggle);
            this.groupBox3.Controls.Add(this.btnPremixMuteOn);
            this.groupBox3.Controls.Add(this.btnPremixMuteOff);
            this.groupBox3.Controls.Add(this.btnPremixMuteStatus);
            this.groupBox3.Location = new System.Drawing.Point(310, 220);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(216, 100);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Premix Mute Commands";
            // 
            // btnPremixMuteToggle
            // 
            this.btnPremixMuteToggle.Location = new System.Drawing.Point(114, 30);
            this.btnPremixMuteToggle.Name = "btnPremixMuteToggle";
            this.btnPremixMuteToggle.Size = new System.Drawing.Size(89, 23);
            this.btnPremixMuteToggle.TabIndex = 9;
            this.btnPremixMuteToggle.Text = "Mute Toggle";
            this.btnPremixMuteToggle.UseVisualStyleBackColor = true;
            this.btnPremixMuteToggle.Click += new System.EventHandler(this.btnPremixMuteToggle_Click);
            // 
            // btnPremixMuteOn
            // 
            this.btnPremixMuteOn.Location = new System.Drawing.Point(19, 30);
            this.btnPremixMuteOn.Name = "btnPremixMuteOn";
            this.btnPremixMuteOn.Size = new System.Drawing.Size(89, 23);
            this.btnPremixMuteOn.TabIndex = 7;
            this.btnPremixMuteOn.Text = "Mute On";
            this.btnPremixMuteOn.UseVisualStyleBackColor = true;
            this.btnPremixMuteOn.Click += new System.EventHandler(this.btnPremixMuteOn_Click);
            // 
            // btnPremixMuteOff
            // 
            this.btnPremixMuteOff.Location = new System.Drawing.Point(19, 59);
            this.btnPremixMuteOff.Name = "btnPremixMuteOff";
            this.btnPremixMuteOff.Size = new System.Drawing.Size(89, 23);
            this.btnPremixMuteOff.TabIndex = 8;
            this.btnPremixMuteOff.Text = "Mute Off";
            this.btnPremixMuteOff.UseVisualStyleBackColor = true;
            this.btnPremixMuteOff.Click += new System.EventHandler(this.btnPremixMuteOff_Click);
            // 
            // btnPremixMuteStatus
            // 
            this.btnPremixMuteStatus.Location = new System.Drawing.Point(114, 59);
            this.btnPremixMuteStatus.Name = "btnPremixMuteStatus";
            this.btnPremixMuteStatus.Size = new System.Drawing.Size(89, 23);
            this.btnPremixMuteStatus.TabIndex = 6;
            this.btnPremixMuteStatus.Text = "Mute Status";
            this.btnPremixMuteStatus.UseVisualStyleBackColor = true;
            this.btnPremixMuteStatus.Click += new System.EventHandler(this.btnPremixMuteStatus_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(12, 350);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(68, 23);
            this.btnClearLog.TabIndex = 19;
            this.btnClearLog.Text = "Clear Log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // btnResetRemoteSettings
            // 
            this.btnResetRemoteSettings.AutoSize = true;
            this.btnResetRemoteSettings.Location = new System.Drawing.Point(196, 17);
            this.btnResetRemoteSettings.Name = "btnResetRemoteSettings";
            this.btnResetRemoteSettings.Size = new System.Drawing.Size(86, 23);
            this.btnResetRemoteSettings.TabIndex = 20;
            this.btnResetRemoteSettings.Text = "Reset Settings";
            this.btnResetRemoteSettings.UseVisualStyleBackColor = true;
            this.btnResetRemoteSettings.Click += new System.EventHandler(this.btnResetRemoteSettings_Click);
            // 
            // FormRemoteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 521);
            this.Controls.Add(this.btnResetRemoteSettings);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtRemoteStatus);
            this.Controls.Add(this.gbOutputMuteCommands);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownRemoteCtlChannel);
            this.MaximizeBox = false;
            this.Name = "FormRemoteControl";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remote Control";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRemoteCtlChannel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetRemoteOutputAttn)).EndInit();
            this.gbOutputMuteCommands.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetRemotePremixAttn)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDownRemoteCtlChannel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOutputAttnInc3dB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOutputAttnDec1dB;
        private System.Windows.Forms.Button btnOutputAttnInc1dB;
        private System.Windows.Forms.Button btnOutputAttnDec3dB;
        private System.Windows.Forms.Button btnGetOutputAttn;
        private System.Windows.Forms.NumericUpDown numericUpDownSetRemoteOutputAttn;
        private System.Windows.Forms.Button btnSetOutputAttn;
        private System.Windows.Forms.GroupBox gbOutputMuteCommands;
        private System.Windows.Forms.Button btnOutputMuteOn;
        private System.Windows.Forms.Button btnOutputMuteOff;
        private System.Windows.Forms.Button btnOutputMuteStatus;
        private System.Windows.Forms.TextBox txtRemoteStatus;
        private System.Windows.Forms.Button btnOutputMuteToggle;
        private System.Windows.Forms.Timer timerRemoteStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnGetPremixAttn;
        private System.Windows.Forms.NumericUpDown numericUpDownSetRemotePremixAttn;
        private System.Windows.Forms.Button btnSetPremixAttn;
        private System.Windows.Forms.Button btnPremixAttnDec1dB;
        private System.Windows.Forms.Button btnPremixAttnInc1dB;
        private System.Windows.Forms.Button btnPremixAttnDec3dB;
        private System.Windows.Forms.Button btnPremixAttnInc3dB;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnPremixMuteToggle;
        private System.Windows.Forms.Button btnPremixMuteOn;
        private System.Windows.Forms.Button btnPremixMuteOff;
        private System.Windows.Forms.Button btnPremixMuteStatus;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.Button btnResetRemoteSettings;
    }
}
