namespace ZentaLio
{
    partial class FormSystemConfiguration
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
            this.components = new System.ComponentModel.Container();
            this.editStringDeviceName = new Iocomp.Instrumentation.Standard.EditString();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.gbStaticIP = new System.Windows.Forms.GroupBox();
            this.ipAddressControlDefaultGateway = new IPAddressControlLib.IPAddressControl();
            this.label36 = new System.Windows.Forms.Label();
            this.ipAddressControlSubnetMask = new IPAddressControlLib.IPAddressControl();
            this.label44 = new System.Windows.Forms.Label();
            this.ipAddressControlIPAddress = new IPAddressControlLib.IPAddressControl();
            this.label43 = new System.Windows.Forms.Label();
            this.rbStaticIP = new System.Windows.Forms.RadioButton();
            this.rbUseDHCP = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblOvertempShutdownThreshold = new System.Windows.Forms.Label();
            this.editDoubleOvertempShutdownThreshold = new Iocomp.Instrumentation.Standard.EditDouble();
            this.lblOvertempWarningThreshold = new System.Windows.Forms.Label();
            this.editDoubleOvertempWarningThreshold = new Iocomp.Instrumentation.Standard.EditDouble();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbFLXModel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnResetRVCPotCal = new System.Windows.Forms.Button();
            this.displayDoubleMCUTemp = new Iocomp.Instrumentation.Standard.DisplayDouble();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.displayDoubleAmpTemp = new Iocomp.Instrumentation.Standard.DisplayDouble();
            this.timerStatusUpdate = new System.Windows.Forms.Timer(this.components);
            this.groupBox6.SuspendLayout();
            this.gbStaticIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // editStringDeviceName
            // 
            this.editStringDeviceName.LoadingBegin();
            this.editStringDeviceName.Location = new System.Drawing.Point(94, 27);
            this.editStringDeviceName.MaxLength = 16;
            this.editStringDeviceName.Name = "editStringDeviceName";
            this.editStringDeviceName.Size = new System.Drawing.Size(194, 20);
            this.editStringDeviceName.TabIndex = 10;
            this.editStringDeviceName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.editStringDeviceName.Value.AsString = "";
            this.editStringDeviceName.LoadingEnd();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Device Name:";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.gbStaticIP);
            this.groupBox6.Controls.Add(this.rbStaticIP);
            this.groupBox6.Controls.Add(this.rbUseDHCP);
            this.groupBox6.Location = new System.Drawing.Point(16, 77);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(292, 201);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "IP Address";
            // 
            // gbStaticIP
            // 
            this.gbStaticIP.Controls.Add(this.ipAddressControlDefaultGateway);
            this.gbStaticIP.Controls.Add(this.label36);
            this.gbStaticIP.Controls.Add(this.ipAddressControlSubnetMask);
            this.gbStaticIP.Controls.Add(this.label44);
            this.gbStaticIP.Controls.Add(this.ipAddressControlIPAddress);
            this.gbStaticIP.Controls.Add(this.label43);
            this.gbStaticIP.Location = new System.Drawing.Point(24, 65);
            this.gbStaticIP.Name = "gbStaticIP";
            this.gbStaticIP.Size = new System.Drawing.Size(243, 100);
            this.gbStaticIP.TabIndex = 2;
            this.gbStaticIP.TabStop = false;
            // 
            // ipAddressControlDefaultGateway
            // 
            this.ipAddressControlDefaultGateway.AllowInternalTab = false;
            this.ipAddressControlDefaultGateway.AutoHeight = true;
            this.ipAddressControlDefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlDefaultGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlDefaultGateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControlDefaultGateway.Location = new System.Drawing.Point(94, 71);
            this.ipAddressControlDefaultGateway.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControlDefaultGateway.Name = "ipAddressControlDefaultGateway";
            this.ipAddressControlDefaultGateway.ReadOnly = false;
            this.ipAddressControlDefaultGateway.Size = new System.Drawing.Size(143, 20);
            this.ipAddressControlDefaultGateway.TabIndex = 20;
            this.ipAddressControlDefaultGateway.Text = "...";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 75);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(87, 13);
            this.label36.TabIndex = 19;
            this.label36.Text = "Default gateway:";
            // 
            // ipAddressControlSubnetMask
            // 
            this.ipAddressControlSubnetMask.AllowInternalTab = false;
            this.ipAddressControlSubnetMask.AutoHeight = true;
            this.ipAddressControlSubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlSubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControlSubnetMask.Location = new System.Drawing.Point(94, 45);
            this.ipAddressControlSubnetMask.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControlSubnetMask.Name = "ipAddressControlSubnetMask";
            this.ipAddressControlSubnetMask.ReadOnly = false;
            this.ipAddressControlSubnetMask.Size = new System.Drawing.Size(143, 20);
            this.ipAddressControlSubnetMask.TabIndex = 18;
            this.ipAddressControlSubnetMask.Text = "...";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(33, 22);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(60, 13);
            this.label44.TabIndex = 17;
            this.label44.Text = "IP address:";
            // 
            // ipAddressControlIPAddress
            // 
            this.ipAddressControlIPAddress.AllowInternalTab = false;
            this.ipAddressControlIPAddress.AutoHeight = true;
            this.ipAddressControlIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlIPAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControlIPAddress.Location = new System.Drawing.Point(94, 19);
            this.ipAddressControlIPAddress.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControlIPAddress.Name = "ipAddressControlIPAddress";
            this.ipAddressControlIPAddress.ReadOnly = false;
            this.ipAddressControlIPAddress.Size = new System.Drawing.Size(143, 20);
            this.ipAddressControlIPAddress.TabIndex = 16;
            this.ipAddressControlIPAddress.Text = "...";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(21, 49);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(72, 13);
            this.label43.TabIndex = 8;
            this.label43.Text = "Subnet mask:";
            // 
            // rbStaticIP
            // 
            this.rbStaticIP.AutoSize = true;
            this.rbStaticIP.Location = new System.Drawing.Point(6, 42);
            this.rbStaticIP.Name = "rbStaticIP";
            this.rbStaticIP.Size = new System.Drawing.Size(162, 17);
            this.rbStaticIP.TabIndex = 1;
            this.rbStaticIP.Text = "Use the following IP address:";
            this.rbStaticIP.UseVisualStyleBackColor = true;
            // 
            // rbUseDHCP
            // 
            this.rbUseDHCP.AutoSize = true;
            this.rbUseDHCP.Checked = true;
            this.rbUseDHCP.Location = new System.Drawing.Point(6, 19);
            this.rbUseDHCP.Name = "rbUseDHCP";
            this.rbUseDHCP.Size = new System.Drawing.Size(188, 17);
            this.rbUseDHCP.TabIndex = 0;
            this.rbUseDHCP.TabStop = true;
            this.rbUseDHCP.Text = "Obtain an IP address automatically";
            this.rbUseDHCP.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(221, 306);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 243;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblOvertempShutdownThreshold
            // 
            this.lblOvertempShutdownThreshold.AutoSize = true;
            this.lblOvertempShutdownThreshold.Location = new System.Drawing.Point(350, 214);
            this.lblOvertempShutdownThreshold.Name = "lblOvertempShutdownThreshold";
            this.lblOvertempShutdownThreshold.Size = new System.Drawing.Size(157, 13);
            this.lblOvertempShutdownThreshold.TabIndex = 779;
            this.lblOvertempShutdownThreshold.Text = "Overtemp Shutdown Threshold:";
            // 
            // editDoubleOvertempShutdownThreshold
            // 
            this.editDoubleOvertempShutdownThreshold.LoadingBegin();
            this.editDoubleOvertempShutdownThreshold.Location = new System.Drawing.Point(511, 210);
            this.editDoubleOvertempShutdownThreshold.Name = "editDoubleOvertempShutdownThreshold";
            this.editDoubleOvertempShutdownThreshold.Size = new System.Drawing.Size(100, 20);
            this.editDoubleOvertempShutdownThreshold.TabIndex = 778;
            this.editDoubleOvertempShutdownThreshold.TextFormatting.Precision = 1;
            this.editDoubleOvertempShutdownThreshold.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.FixedDecimalPoints;
            this.editDoubleOvertempShutdownThreshold.TextFormatting.UnitsText = " °C";
            this.editDoubleOvertempShutdownThreshold.LoadingEnd();
            // 
            // lblOvertempWarningThreshold
            // 
            this.lblOvertempWarningThreshold.AutoSize = true;
            this.lblOvertempWarningThreshold.Location = new System.Drawing.Point(358, 188);
            this.lblOvertempWarningThreshold.Name = "lblOvertempWarningThreshold";
            this.lblOvertempWarningThreshold.Size = new System.Drawing.Size(149, 13);
            this.lblOvertempWarningThreshold.TabIndex = 777;
            this.lblOvertempWarningThreshold.Text = "Overtemp Warning Threshold:";
            // 
            // editDoubleOvertempWarningThreshold
            // 
            this.editDoubleOvertempWarningThreshold.LoadingBegin();
            this.editDoubleOvertempWarningThreshold.Location = new System.Drawing.Point(511, 184);
            this.editDoubleOvertempWarningThreshold.Name = "editDoubleOvertempWarningThreshold";
            this.editDoubleOvertempWarningThreshold.Size = new System.Drawing.Size(100, 20);
            this.editDoubleOvertempWarningThreshold.TabIndex = 776;
            this.editDoubleOvertempWarningThreshold.TextFormatting.Precision = 1;
            this.editDoubleOvertempWarningThreshold.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.FixedDecimalPoints;
            this.editDoubleOvertempWarningThreshold.TextFormatting.UnitsText = " °C";
            this.editDoubleOvertempWarningThreshold.LoadingEnd();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(335, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 780;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cbFLXModel
            // 
            this.cbFLXModel.Enabled = false;
            this.cbFLXModel.FormattingEnabled = true;
            this.cbFLXModel.Items.AddRange(new object[] {
            "Unknown",
            "FLX-E-80-4-LZ",
            "FLX-E-80-4-CV",
            "FLX-E-160-2-LZ",
            "FLX-E-160-2-CV",
            "FLX-E-320-1-CV",
            "FLX-E-80-4-LZ-DANTE",
            "FLX-E-80-4-CV-DANTE",
            "FLX-E-160-2-LZ-DANTE",
            "FLX-E-160-2-CV-DANTE",
            "FLX-E-320-1-CV-DANTE"});
            this.cbFLXModel.Location = new System.Drawing.Point(427, 26);
            this.cbFLXModel.Name = "cbFLXModel";
            this.cbFLXModel.Size = new System.Drawing.Size(142, 21);
            this.cbFLXModel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(350, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 781;
            this.label1.Text = "FLX-E Model:";
            // 
            // btnResetRVCPotCal
            // 
            this.btnResetRVCPotCal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetRVCPotCal.AutoSize = true;
            this.btnResetRVCPotCal.Location = new System.Drawing.Point(353, 67);
            this.btnResetRVCPotCal.Name = "btnResetRVCPotCal";
            this.btnResetRVCPotCal.Size = new System.Drawing.Size(107, 23);
            this.btnResetRVCPotCal.TabIndex = 782;
            this.btnResetRVCPotCal.Text = "Reset RVC Pot Cal";
            this.btnResetRVCPotCal.UseVisualStyleBackColor = true;
            this.btnResetRVCPotCal.Click += new System.EventHandler(this.btnResetRVCPotCal_Click);
            // 
            // displayDoubleMCUTemp
            // 
            this.displayDoubleMCUTemp.LoadingBegin();
            this.displayDoubleMCUTemp.Location = new System.Drawing.Point(511, 236);
            this.displayDoubleMCUTemp.Name = "displayDoubleMCUTemp";
            this.displayDoubleMCUTemp.Size = new System.Drawing.Size(100, 22);
            this.displayDoubleMCUTemp.TextFormatting.Precision = 1;
            this.displayDoubleMCUTemp.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.FixedDecimalPoints;
            this.displayDoubleMCUTemp.TextFormatting.UnitsText = "°C";
            this.displayDoubleMCUTemp.LoadingEnd();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(443, 241);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 784;
            this.label2.Text = "MCU Temp:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(446, 269);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 786;
            this.label3.Text = "Amp Temp:";
            // 
            // displayDoubleAmpTemp
            // 
            this.displayDoubleAmpTemp.LoadingBegin();
            this.displayDoubleAmpTemp.Location = new System.Drawing.Point(511, 264);
            this.displayDoubleAmpTemp.Name = "displayDoubleAmpTemp";
            this.displayDoubleAmpTemp.Size = new System.Drawing.Size(100, 22);
            this.displayDoubleAmpTemp.TextFormatting.Precision = 1;
            this.displayDoubleAmpTemp.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.FixedDecimalPoints;
            this.displayDoubleAmpTemp.TextFormatting.UnitsText = "°C";
            this.displayDoubleAmpTemp.LoadingEnd();
            // 
            // timerStatusUpdate
            // 
            this.timerStatusUpdate.Enabled = true;
            this.timerStatusUpdate.Interval = 500;
            this.timerStatusUpdate.Tick += new System.EventHandler(this.timerStatusUpdate_Tick);
            // 
            // FormSystemConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 359);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.displayDoubleAmpTemp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.displayDoubleMCUTemp);
            this.Controls.Add(this.btnResetRVCPotCal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbFLXModel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblOvertempShutdownThreshold);
            this.Controls.Add(this.editDoubleOvertempShutdownThreshold);
            this.Controls.Add(this.lblOvertempWarningThreshold);
            this.Controls.Add(this.editDoubleOvertempWarningThreshold);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.editStringDeviceName);
            this.Controls.Add(this.label9);
            this.Name = "FormSystemConfiguration";
            this.Text = "System Configuration";
            this.Load += new System.EventHandler(this.FormSystemConfiguration_Load);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gbStaticIP.ResumeLayout(false);
            this.gbStaticIP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Iocomp.Instrumentation.Standard.EditString editStringDeviceName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox gbStaticIP;
        private IPAddressControlLib.IPAddressControl ipAddressControlDefaultGateway;
        private System.Windows.Forms.Label label36;
        private IPAddressControlLib.IPAddressControl ipAddressControlSubnetMask;
        private System.Windows.Forms.Label label44;
        private IPAddressControlLib.IPAddressControl ipAddressControlIPAddress;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.RadioButton rbStaticIP;
        private System.Windows.Forms.RadioButton rbUseDHCP;
        private System.Windows.Forms.Label lblOvertempShutdownThreshold;
        private Iocomp.Instrumentation.Standard.EditDouble editDoubleOvertempShutdownThreshold;
        private System.Windows.Forms.Label lblOvertempWarningThreshold;
        private Iocomp.Instrumentation.Standard.EditDouble editDoubleOvertempWarningThreshold;
        public System.Windows.Forms.ComboBox cbFLXModel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnResetRVCPotCal;
        private Iocomp.Instrumentation.Standard.DisplayDouble displayDoubleMCUTemp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Iocomp.Instrumentation.Standard.DisplayDouble displayDoubleAmpTemp;
        private System.Windows.Forms.Timer timerStatusUpdate;
    }
}
