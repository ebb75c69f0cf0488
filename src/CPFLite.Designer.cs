namespace CPFLite
{
	partial class CPFLite
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.tbTime = new System.Windows.Forms.TextBox();
			this.tbV1 = new System.Windows.Forms.TextBox();
			this.tbV2 = new System.Windows.Forms.TextBox();
			this.tbV3 = new System.Windows.Forms.TextBox();
			this.tbV4 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbComPort = new System.Windows.Forms.ComboBox();
			this.tbA1 = new System.Windows.Forms.TextBox();
			this.tbA2 = new System.Windows.Forms.TextBox();
			this.tbA3 = new System.Windows.Forms.TextBox();
			this.tbA4 = new System.Windows.Forms.TextBox();
			this.ckA1 = new System.Windows.Forms.CheckBox();
			this.ckA2 = new System.Windows.Forms.CheckBox();
			this.ckA3 = new System.Windows.Forms.CheckBox();
			this.ckA4 = new System.Windows.Forms.CheckBox();
			this.tbVref = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.btStartExcel = new System.Windows.Forms.Button();
			this.pbLines1 = new System.Windows.Forms.PictureBox();
			this.pbLines2 = new System.Windows.Forms.PictureBox();
			this.tPower1 = new System.Windows.Forms.TextBox();
			this.tEfficiency = new System.Windows.Forms.TextBox();
			this.tPower2 = new System.Windows.Forms.TextBox();
			this.lbP1 = new System.Windows.Forms.Label();
			this.lbP2 = new System.Windows.Forms.Label();
			this.lbEff = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbLines1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLines2)).BeginInit();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 244);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 23);
			this.button1.Text = "Start Log";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// tbTime
			// 
			this.tbTime.Location = new System.Drawing.Point(80, 12);
			this.tbTime.Name = "tbTime";
			this.tbTime.Size = new System.Drawing.Size(100, 20);
			// 
			// tbV1
			// 
			this.tbV1.Location = new System.Drawing.Point(80, 44);
			this.tbV1.Name = "tbV1";
			this.tbV1.Size = new System.Drawing.Size(100, 20);
			// 
			// tbV2
			// 
			this.tbV2.Location = new System.Drawing.Point(80, 72);
			this.tbV2.Name = "tbV2";
			this.tbV2.Size = new System.Drawing.Size(100, 20);
			// 
			// tbV3
			// 
			this.tbV3.Location = new System.Drawing.Point(80, 108);
			this.tbV3.Name = "tbV3";
			this.tbV3.Size = new System.Drawing.Size(100, 20);
			// 
			// tbV4
			// 
			this.tbV4.Location = new System.Drawing.Point(80, 136);
			this.tbV4.Name = "tbV4";
			this.tbV4.Size = new System.Drawing.Size(100, 20);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.Text = "Time";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 16);
			this.label2.Text = "V1";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 16);
			this.label3.Text = "V2";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 111);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 16);
			this.label4.Text = "V3";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 139);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 16);
			this.label5.Text = "V4";
			// 
			// cbComPort
			// 
			this.cbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbComPort.Items.AddRange(new object[] {
			"COM1",
			"COM2",
			"COM3",
			"COM4"});
			this.cbComPort.Location = new System.Drawing.Point(80, 204);
			this.cbComPort.Name = "cbComPort";
			this.cbComPort.Size = new System.Drawing.Size(100, 21);
			this.cbComPort.SelectedIndex = 0;
			this.cbComPort.SelectedIndexChanged += new System.EventHandler(this.cbComPort_SelectedIndexChanged);
			// 
			// tbA1
			// 
			this.tbA1.Location = new System.Drawing.Point(320, 44);
			this.tbA1.Name = "tbA1";
			this.tbA1.Size = new System.Drawing.Size(50, 20);
			this.tbA1.Text = "1";
			// 
			// tbA2
			// 
			this.tbA2.Location = new System.Drawing.Point(320, 72);
			this.tbA2.Name = "tbA2";
			this.tbA2.Size = new System.Drawing.Size(50, 20);
			this.tbA2.Text = "1";
			// 
			// tbA3
			// 
			this.tbA3.Location = new System.Drawing.Point(320, 108);
			this.tbA3.Name = "tbA3";
			this.tbA3.Size = new System.Drawing.Size(50, 20);
			this.tbA3.Text = "1";
			// 
			// tbA4
			// 
			this.tbA4.Location = new System.Drawing.Point(320, 136);
			this.tbA4.Name = "tbA4";
			this.tbA4.Size = new System.Drawing.Size(50, 20);
			this.tbA4.Text = "1";
			// 
			// ckA1
			// 
			this.ckA1.Location = new System.Drawing.Point(190, 44);
			this.ckA1.Name = "ckA1";
			this.ckA1.Size = new System.Drawing.Size(70, 20);
			this.ckA1.Text = "Current";
			this.ckA1.CheckedChanged += new System.EventHandler(this.ckA1_CheckedChanged);
			// 
			// ckA2
			// 
			this.ckA2.Location = new System.Drawing.Point(190, 72);
			this.ckA2.Name = "ckA2";
			this.ckA2.Size = new System.Drawing.Size(70, 20);
			this.ckA2.Text = "Current";
			this.ckA2.CheckedChanged += new System.EventHandler(this.ckA2_CheckedChanged);
			// 
			// ckA3
			// 
			this.ckA3.Location = new System.Drawing.Point(190, 108);
			this.ckA3.Name = "ckA3";
			this.ckA3.Size = new System.Drawing.Size(70, 20);
			this.ckA3.Text = "Current";
			this.ckA3.CheckedChanged += new System.EventHandler(this.ckA3_CheckedChanged);
			// 
			// ckA4
			// 
			this.ckA4.Location = new System.Drawing.Point(190, 136);
			this.ckA4.Name = "ckA4";
			this.ckA4.Size = new System.Drawing.Size(70, 20);
			this.ckA4.Text = "Current";
			this.ckA4.CheckedChanged += new System.EventHandler(this.ckA4_CheckedChanged);
			// 
			// tbVref
			// 
			this.tbVref.Location = new System.Drawing.Point(80, 176);
			this.tbVref.Name = "tbVref";
			this.tbVref.Size = new System.Drawing.Size(100, 20);
			this.tbVref.Text = "5";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 179);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 16);
			this.label6.Text = "Vref";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 207);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 16);
			this.label7.Text = "COM port";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(260, 47);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(60, 16);
			this.label12.Text = "Shunt ohm";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(260, 75);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 16);
			this.label13.Text = "Shunt ohm";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(260, 111);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(60, 16);
			this.label14.Text = "Shunt ohm";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(260, 139);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(60, 16);
			this.label15.Text = "Shunt ohm";
			// 
			// btStartExcel
			// 
			this.btStartExcel.Location = new System.Drawing.Point(124, 244);
			this.btStartExcel.Name = "btStartExcel";
			this.btStartExcel.Size = new System.Drawing.Size(100, 23);
			this.btStartExcel.Text = "Start Excel";
			this.btStartExcel.Click += new System.EventHandler(this.btStartExcel_Click);
			// 
			// pbLines1
			// 
			this.pbLines1.Location = new System.Drawing.Point(380, 44);
			this.pbLines1.Name = "pbLines1";
			this.pbLines1.Size = new System.Drawing.Size(30, 48);
			this.pbLines1.TabStop = false;
			this.pbLines1.Visible = false;
			// 
			// pbLines2
			// 
			this.pbLines2.Location = new System.Drawing.Point(380, 108);
			this.pbLines2.Name = "pbLines2";
			this.pbLines2.Size = new System.Drawing.Size(30, 48);
			this.pbLines2.TabStop = false;
			this.pbLines2.Visible = false;
			// 
			// tPower1
			// 
			this.tPower1.Location = new System.Drawing.Point(445, 57);
			this.tPower1.Name = "tPower1";
			this.tPower1.Size = new System.Drawing.Size(70, 20);
			this.tPower1.Visible = false;
			// 
			// tEfficiency
			// 
			this.tEfficiency.Location = new System.Drawing.Point(600, 89);
			this.tEfficiency.Name = "tEfficiency";
			this.tEfficiency.Size = new System.Drawing.Size(60, 20);
			this.tEfficiency.Visible = false;
			// 
			// tPower2
			// 
			this.tPower2.Location = new System.Drawing.Point(445, 121);
			this.tPower2.Name = "tPower2";
			this.tPower2.Size = new System.Drawing.Size(70, 20);
			this.tPower2.Visible = false;
			// 
			// lbP1
			// 
			this.lbP1.Location = new System.Drawing.Point(415, 60);
			this.lbP1.Name = "lbP1";
			this.lbP1.Size = new System.Drawing.Size(25, 16);
			this.lbP1.Text = "P1";
			this.lbP1.Visible = false;
			// 
			// lbP2
			// 
			this.lbP2.Location = new System.Drawing.Point(415, 124);
			this.lbP2.Name = "lbP2";
			this.lbP2.Size = new System.Drawing.Size(25, 16);
			this.lbP2.Text = "P2";
			this.lbP2.Visible = false;
			// 
			// lbEff
			// 
			this.lbEff.Location = new System.Drawing.Point(530, 92);
			this.lbEff.Name = "lbEff";
			this.lbEff.Size = new System.Drawing.Size(65, 16);
			this.lbEff.Text = "Efficiency";
			this.lbEff.Visible = false;
			// 
			// CPFLite
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(680, 284);
			this.Controls.Add(this.lbEff);
			this.Controls.Add(this.lbP2);
			this.Controls.Add(this.lbP1);
			this.Controls.Add(this.tPower2);
			this.Controls.Add(this.tEfficiency);
			this.Controls.Add(this.tPower1);
			this.Controls.Add(this.pbLines2);
			this.Controls.Add(this.pbLines1);
			this.Controls.Add(this.btStartExcel);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.tbVref);
			this.Controls.Add(this.ckA4);
			this.Controls.Add(this.ckA3);
			this.Controls.Add(this.ckA2);
			this.Controls.Add(this.ckA1);
			this.Controls.Add(this.tbA4);
			this.Controls.Add(this.tbA3);
			this.Controls.Add(this.tbA2);
			this.Controls.Add(this.tbA1);
			this.Controls.Add(this.cbComPort);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbV4);
			this.Controls.Add(this.tbV3);
			this.Controls.Add(this.tbV2);
			this.Controls.Add(this.tbV1);
			this.Controls.Add(this.tbTime);
			this.Controls.Add(this.button1);
			this.Name = "CPFLite";
			this.Text = "CPFLite";
			((System.ComponentModel.ISupportInitialize)(this.pbLines1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLines2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
