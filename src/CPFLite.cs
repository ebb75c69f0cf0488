using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;

using System.IO.Ports;

using LoMaN.IO;

using System.Threading;
using System.Text;

namespace CPFLite
{
	public delegate void DelegateAddString(String[] contents);
	public delegate void DelegateThreadFinished();

	/// <summary>
	/// Summary description for CPFLite.
	/// </summary>
	public partial class CPFLite : System.Windows.Forms.Form
	{
		private System.Threading.Thread m_WorkerThread;
		private System.Threading.ManualResetEvent m_EventStopThread;
		private System.Threading.ManualResetEvent m_EventThreadStopped;

		public DelegateAddString m_DelegateAddString;
		public DelegateThreadFinished m_DelegateThreadFinished;

		ExcelDump exDump;
		bool bExcelRunning = false;
		public bool bP1Enabled = false;
		public bool bP2Enabled = false;
		bool bBtnOn = false;

		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox tbTime;
		private System.Windows.Forms.TextBox tbV1;
		private System.Windows.Forms.TextBox tbV2;
		private System.Windows.Forms.TextBox tbV3;
		private System.Windows.Forms.TextBox tbV4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox cbComPort;
		private System.Windows.Forms.TextBox tbA1;
		private System.Windows.Forms.TextBox tbA2;
		private System.Windows.Forms.TextBox tbA3;
		private System.Windows.Forms.TextBox tbA4;
		private System.Windows.Forms.CheckBox ckA1;
		private System.Windows.Forms.CheckBox ckA2;
		private System.Windows.Forms.CheckBox ckA3;
		private System.Windows.Forms.CheckBox ckA4;
		private System.Windows.Forms.TextBox tbVref;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btStartExcel;
		private System.Windows.Forms.PictureBox pbLines1;
		private System.Windows.Forms.PictureBox pbLines2;
		private System.Windows.Forms.TextBox tPower1;
		private System.Windows.Forms.TextBox tEfficiency;
		private System.Windows.Forms.TextBox tPower2;
		private System.Windows.Forms.Label lbP1;
		private System.Windows.Forms.Label lbP2;
		private System.Windows.Forms.Label lbEff;
	
	public CPFLite()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// Set delegate
		m_DelegateAddString = new DelegateAddString(this.AddString);
		m_DelegateThreadFinished = new DelegateThreadFinished(this.ThreadFinished);

		// Create synch. event: used to trigger the background thread to stop
		m_EventStopThread = new ManualResetEvent(false);

		// Create synch. event: used by the background thread to notify when it has stopped
		m_EventThreadStopped = new ManualResetEvent(false);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new CPFLite());
		}



		private void button1_Click(object sender, System.EventArgs e)
		{
			if(bBtnOn == false)
			{
				ReaderThread.dVref = Convert.ToDouble(tbVref.Text);
				// A new run restarts writing at worksheet row 1, overwriting rows of any earlier
				// run.
				if(bExcelRunning)
					exDump.Counter = 1;

				m_EventStopThread.Reset();
				m_EventThreadStopped.Reset();

				m_WorkerThread = new Thread(new ThreadStart(this.WorkerThreadFunction));
				// Configure thread
				m_WorkerThread.Name = "Reader Thread";
				// Launch thread
				m_WorkerThread.Start();
				bBtnOn = true;
				button1.Text = "Stop Log";
			}
			else
			{
				// Invoke Stop method
				StopThread();
				bBtnOn = false;
				button1.Text = "Start Log";
			}

		}

		private void WorkerThreadFunction()
		{
			ReaderThread worker = new ReaderThread(m_EventStopThread, m_EventThreadStopped, this);
			worker.Run();
		}

		private void StopThread()
		{
			if((m_WorkerThread != null) && (m_WorkerThread.IsAlive))
			{
				// The static flag ends the outer read loop as well as the event, covering a reader
				// that is not inside the event check.
				ReaderThread.bStopThread = true;

				// Signal the secondary thread to terminate
				m_EventStopThread.Set();

				// Wait for thread to stop (with a timeout)
				while(m_WorkerThread.IsAlive)
				{
					ManualResetEvent[] waitHandles = new ManualResetEvent[] { m_EventThreadStopped };
					// Cause event handlers to be processed on main thread while we're waiting
					// COMMENT: You will normally call your StopThread function from the main thread
					// and when it is called you know your main thread has an event loop running since
					// the button that starts it/stops it was pressed so you can simplify the call
					// essentially this is a blocking call from the main thread until the background thread
					// finishes
					if(WaitHandle.WaitAll(waitHandles, 100, true))
					{
						// Secondary thread signaled that it had stopped
						return;
					}
					Application.DoEvents();
				}
			}
		}

		private void AddString(String[] contents)
		{
			// Indexes follow the array built by the reader: 0 time, 1-4 voltages, 5-6 powers, 7
			// efficiency.
			tbTime.Text = contents[0];
			tbV1.Text = contents[1];
			tbV2.Text = contents[2];
			tbV3.Text = contents[3];
			tbV4.Text = contents[4];
			tPower1.Text = contents[5];
			tPower2.Text = contents[6];
			tEfficiency.Text = contents[7];

			if(bExcelRunning)
			{
				exDump.ParseArray(contents);
				// Each reading takes the next worksheet row.
				exDump.Counter++;
			}
		}

		private void ThreadFinished()
		{
			bBtnOn = false;
			button1.Text = "Start Log";
		}

		private void ckA1_CheckedChanged(object sender, System.EventArgs e)
		{
			ReaderThread.bA1 = ckA1.Checked;
			// The divisor is read each time the box changes, so typing a new value needs the box
			// toggled to take effect; non-numeric text throws here.
			ReaderThread.iA1 = Convert.ToDouble(tbA1.Text);
			if(ckA1.Checked == true)
				tbA1.ReadOnly = true;
			else
				tbA1.ReadOnly = false;
			// Input power is shown only when exactly one of the first two channels has a divisor
			// ticked.
			if((ReaderThread.bA1 == true && ReaderThread.bA2 == false) || (ReaderThread.bA1 == false && ReaderThread.bA2 == true))
			{
				bP1Enabled = true;
				PowerEffEnabler();
			}
			else
			{
				bP1Enabled = false;
				PowerEffEnabler();
			}

		}

		private void ckA2_CheckedChanged(object sender, System.EventArgs e)
		{
			ReaderThread.bA2 = ckA2.Checked;
			ReaderThread.iA2 = Convert.ToDouble(tbA2.Text);
			if(ckA2.Checked == true)
				tbA2.ReadOnly = true;
			else
				tbA2.ReadOnly = false;
			if((ReaderThread.bA1 == true && ReaderThread.bA2 == false) || (ReaderThread.bA1 == false && ReaderThread.bA2 == true))
			{
				bP1Enabled = true;
				PowerEffEnabler();
			}
			else
			{
				bP1Enabled = false;
				PowerEffEnabler();
			}
		}

		private void ckA3_CheckedChanged(object sender, System.EventArgs e)
		{
			ReaderThread.bA3 = ckA3.Checked;
			ReaderThread.iA3 = Convert.ToDouble(tbA3.Text);
			if(ckA3.Checked == true)
				tbA3.ReadOnly = true;
			else
				tbA3.ReadOnly = false;
			// Output power is shown only when exactly one of channels 3 and 4 has a divisor
			// ticked.
			if((ReaderThread.bA3 == true && ReaderThread.bA4 == false) || (ReaderThread.bA3 == false && ReaderThread.bA4 == true))
			{
				bP2Enabled = true;
				PowerEffEnabler();
			}
			else
			{
				bP2Enabled = false;
				PowerEffEnabler();
			}
		}

		private void ckA4_CheckedChanged(object sender, System.EventArgs e)
		{
			ReaderThread.bA4 = ckA4.Checked;
			ReaderThread.iA4 = Convert.ToDouble(tbA4.Text);
			if(ckA4.Checked == true)
				tbA4.ReadOnly = true;
			else
				tbA4.ReadOnly = false;
			// Channel 3 is re-read here as well so the exclusive check below uses the current
			// state of both boxes.
			ReaderThread.bA3 = ckA3.Checked;
			ReaderThread.iA3 = Convert.ToDouble(tbA3.Text);
			if(ckA3.Checked == true)
				tbA3.ReadOnly = true;
			else
				tbA3.ReadOnly = false;
			if((ReaderThread.bA3 == true && ReaderThread.bA4 == false) || (ReaderThread.bA3 == false && ReaderThread.bA4 == true))
			{
				bP2Enabled = true;
				PowerEffEnabler();
			}
			else
			{
				bP2Enabled = false;
				PowerEffEnabler();
			}
		}

		private void cbComPort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ReaderThread.sComPort = cbComPort.SelectedItem.ToString();
		}

		private void btStartExcel_Click(object sender, System.EventArgs e)
		{
			//New Excel instance
			exDump = new ExcelDump();
			bExcelRunning = true;
			PowerEffEnabler();
		}

		private void PowerEffEnabler()
		{
			if(bP1Enabled)
			{
				pbLines1.Visible = true;
				tPower1.Visible = true;
				lbP1.Visible = true;
				if(bExcelRunning)
					exDump.bDumpP1 = true;
			}
			else
			{
				pbLines1.Visible = false;
				tPower1.Visible = false;
				lbP1.Visible = false;
				if(bExcelRunning)
					exDump.bDumpP1 = false;
			}

			if(bP2Enabled)
			{
				pbLines2.Visible = true;
				tPower2.Visible = true;
				lbP2.Visible = true;
				if(bExcelRunning)
					exDump.bDumpP2 = true;
			}
			else
			{
				pbLines2.Visible = false;
				tPower2.Visible = false;
				lbP2.Visible = false;
				if(bExcelRunning)
					exDump.bDumpP2 = false;
			}

			// Efficiency appears only when both powers are shown.
			if(bP1Enabled && bP2Enabled)
			{
				tEfficiency.Visible = true;
				lbEff.Visible = true;
			}
			else
			{
				tEfficiency.Visible = false;
				lbEff.Visible = false;
			}
		}

	}


	public class ExcelDump
	{
		Excel.Application ExcelObj = new Excel.ApplicationClass();

		public int Counter = 1;
		
		public bool bDumpP1 = false;
		public bool bDumpP2 = false;

		public ExcelDump()
		{
			if(ExcelObj == null)
			{
				MessageBox.Show("ERROR: EXCEL couldn't be started!");
				Application.Exit();
			}

			//new workbook
			ExcelObj.Visible = true;
			ExcelObj.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
		}

		public void ParseArray(string[] Values)
		{
			int numElements = 5;
			string[] Vals = new string[8];
			int i;

			Values.CopyTo(Vals, 0);

			// Columns written: five for time and voltages, plus P1, plus P2 and efficiency. With
			// only P2 enabled the P1 cell is blanked but the column stays, so P2 keeps column G.
			if(bDumpP1 == false && bDumpP2 == false)
				numElements = 5;
			if(bDumpP1 == true && bDumpP2 == false)
				numElements = 6;
			if(bDumpP1 == false && bDumpP2 == true)
			{
				numElements = 7;
				Vals[5] = "";
			}
			if(bDumpP1 == true && bDumpP2 == true)
				numElements = 8;

			for(i = 0; i < numElements; i++)
			{
				WriteExcel(i, Vals[i]);
			}

		}

		private void WriteExcel(Int32 index, String sVal0)
		{
			Excel.Workbooks workBooks = ExcelObj.Workbooks;
			// Always writes to the first sheet of the first open workbook in this Excel instance.
			Excel._Workbook Workbook = workBooks[1];
			Excel.Sheets workSheets = Workbook.Worksheets;
			Excel._Worksheet Worksheet = (Excel._Worksheet)workSheets[1];
			
			// Column letter comes from the index: 0 gives "A", 7 gives "H"; indexes past 25 would
			// leave the letter range.
			char c = (char)(index+65);
			string sPos = c.ToString() + Convert.ToString(Counter);
			Excel.Range workingRange = Worksheet.get_Range(sPos, sPos);
			
			workingRange.set_Value(Type.Missing, sVal0);
		}

	}

	public class ReaderThread
	{
		// Class members
		public static LoMaN.IO.SerialStream ss = new LoMaN.IO.SerialStream();
		
		public static double iA1 = 0;
		public static double iA2 = 0;
		public static double iA3 = 0;
		public static double iA4 = 0;
		public static bool bA1 = false;
		public static bool bA2 = false;
		public static bool bA3 = false;
		public static bool bA4 = false;
		public static double dVref = 5.0;

		public static string sComPort = "COM1";
		public static uint iBaudRate = 9600;
		public static bool bStopThread = false;

		private System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();

		private ManualResetEvent m_EventStop, m_EventStopped;
		private CPFLite m_form;

		public ReaderThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, CPFLite form)
		{

			// The flag starts true and Run clears it only after the port is open, so the read loop
			// cannot begin before the port is configured.
			bStopThread = true;
			m_EventStop = eventStop;
			m_EventStopped = eventStopped;
			m_form = form;
		}

		public void Run()
		{
			
			OpenPort();
			bStopThread = false;
			// With DSR low the read loop is skipped and the thread goes straight to closing the
			// port and reporting back to the form. A frame that is not numbers ends the reader the
			// same way.
			try
			{
				if(ss.Dsr)
					ReadConvert();
			}
			catch(FormatException)
			{
			}
			finally
			{
				ClosePort();
				m_EventStopped.Set();
			}
			// Runs on the UI thread so the button returns to "Start Log" even when the loop never
			// started.
			m_form.Invoke(m_form.m_DelegateThreadFinished);
		}

		private	void OpenPort()
		{
			Thread.Sleep(100);
			ss.Open(sComPort);
			ss.SetPortSettings(iBaudRate, LoMaN.IO.SerialStream.FlowControl.Hardware, LoMaN.IO.SerialStream.Parity.None, 8, LoMaN.IO.SerialStream.StopBits.One);
			// Short timeouts keep each Read returning quickly, so the loop keeps checking the
			// line-feed byte and the stop event.
			ss.SetTimeouts(50, 1, 50, 1, 50);
		}

		private	void ClosePort()
		{
			ss.Flush();
			ss.Close();
		}	

		private	void ReadConvert()
		{
			while(bStopThread == false)
			{
				string[] sRet = new string[8];
				Byte[] line = new Byte[32];
				
				// The logger frame is taken as 32 bytes ending in a line feed at index 31; reads
				// repeat until the last byte is 0x0A, so a short or misaligned read is discarded
				// rather than parsed. The stop flag ends the reader while it waits.
				while (line[31] != 0x0A) 
				{
					if(bStopThread)
						return;
					ss.Read(line, 0, 32);
				}
				// Fixed field layout: a 10-character timestamp at 0, then four 4-digit counts at
				// 11, 16, 21 and 26, each preceded by a separator byte.
				sRet[0] = enc.GetString(line, 0, 10);
				double V1 = Convert.ToDouble(enc.GetString(line, 11, 4));
				double V2 = Convert.ToDouble(enc.GetString(line, 16, 4));
				double V3 = Convert.ToDouble(enc.GetString(line, 21, 4));
				double V4 = Convert.ToDouble(enc.GetString(line, 26, 4));
				// Counts are 12-bit, 0 to 4095, scaled to the reference voltage: with dVref 5.0, a
				// count of 2048 gives 2048*5/4095, about 2.501 V.
				V1 = V1*dVref/4095.0;
				V2 = V2*dVref/4095.0;
				V3 = V3*dVref/4095.0;
				V4 = V4*dVref/4095.0;
			
				// Divisors apply only while their box is ticked; a divisor of zero yields infinity
				// or NaN rather than an exception, since this is double division.
				if(bA1) V1 /= iA1;
				if(bA2) V2 /= iA2;
				if(bA3) V3 /= iA3;
				if(bA4) V4 /= iA4;

				sRet[1] = Math.Round(V1, 3).ToString();
				sRet[2] = Math.Round(V2, 3).ToString();
				sRet[3] = Math.Round(V3, 3).ToString();
				sRet[4] = Math.Round(V4, 3).ToString();

				// Input power is channel 1 times channel 2 and output power channel 3 times
				// channel 4; with V1 12, V2 2, V3 5, V4 4, P1 is 24, P2 is 20 and eff is 83.33.
				double P1 = V1 * V2;
				double P2 = V3 * V4;
				// When P1 is zero the efficiency becomes infinity or NaN rather than throwing.
				double eff = (P2/P1)*100.0;

				sRet[5] = Math.Round(P1, 3).ToString();
				sRet[6] = Math.Round(P2, 3).ToString();
				sRet[7] = Math.Round(eff, 2).ToString();

				//decide to stop thread
				m_form.Invoke(m_form.m_DelegateAddString, new Object[] {sRet});
				// The stop event is polled once per frame, after it is displayed; while a frame is
				// awaited, the stop flag ends the reader instead.
				if(m_EventStop.WaitOne(0, true))
				{
					// Run closes the port and sets the stopped event on the way out.
					return;
				}
			}
		}

	}
}
