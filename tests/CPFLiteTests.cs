using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CPFLite;
using Xunit;

namespace CPFLite.Tests
{
	// One class, so that xunit runs these one at a time: ReaderThread's settings are static.
	public class CPFLiteTests : IDisposable
	{
		private CPFLite form = new CPFLite();

		public CPFLiteTests()
		{
			// The Current flags are static and would otherwise carry ticks over from an earlier
			// test.
			ReaderThread.bA1 = ReaderThread.bA2 = ReaderThread.bA3 = ReaderThread.bA4 = false;
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private Control Find(string name)
		{
			// Looks up each control by the Name that InitializeComponent gives it, and yields null
			// when no control has that name.
			return form.Controls[name];
		}

		private void Tick(string box, bool ticked)
		{
			((CheckBox)Find(box)).Checked = ticked;
		}

		[Fact]
		public void ChannelBoxesShowThePowersAndTheEfficiency()
		{
			Tick("ckA1", true);
			Assert.True(((TextBox)Find("tbA1")).ReadOnly);
			Assert.True(Find("tPower1").Visible && Find("lbP1").Visible && Find("pbLines1").Visible);
			Assert.False(Find("tPower2").Visible || Find("tEfficiency").Visible);

			Tick("ckA2", true);
			Assert.False(Find("tPower1").Visible);

			Tick("ckA2", false);
			Tick("ckA4", true);
			Assert.True(Find("tPower1").Visible && Find("tPower2").Visible);
			Assert.True(Find("tEfficiency").Visible && Find("lbEff").Visible);

			Tick("ckA1", false);
			Assert.False(((TextBox)Find("tbA1")).ReadOnly);
			Assert.False(Find("tEfficiency").Visible);
		}

		[Fact]
		public void ReaderShowsAFrameFromTheChosenPort()
		{
			File.WriteAllText("COM2", "12:34:56.7 2048 4095 1000 3000\r\n");
			try
			{
				((ComboBox)Find("cbComPort")).SelectedIndex = 1;
				// A divisor applies only while its box is ticked.
				Find("tbA1").Text = "4";
				Tick("ckA1", true);
				Tick("ckA1", false);
				Find("tbA2").Text = "2";
				Tick("ckA2", true);

				ManualResetEvent stopped = new ManualResetEvent(false);
				Thread reader = new Thread(new ReaderThread(new ManualResetEvent(true), stopped, form).Run);
				reader.Start();
				while(!reader.Join(10))
					Application.DoEvents();

				Assert.True(stopped.WaitOne(0));
				string[] shown = { "tbTime", "tbV1", "tbV2", "tbV3", "tbV4", "tPower1", "tPower2", "tEfficiency" };
				// The texts fit count × 5 / 4095 with Vref 5: 2048 gives 2.501, and 4095 halved by
				// tbA2 gives 2.5; 6.252 is 2.501 × 2.5, 4.473 is 1.221 × 3.663, and 71.54 is 4.473
				// / 6.252 in percent.
				Assert.Equal(new string[] { "12:34:56.7", "2.501", "2.5", "1.221", "3.663", "6.252", "4.473", "71.54" },
					Array.ConvertAll(shown, name => Find(name).Text));
			}
			finally
			{
				File.Delete("COM2");
			}
		}

		[Fact]
		public void ReaderEndsOnStopAndOnAFrameThatIsNotNumbers()
		{
			((ComboBox)Find("cbComPort")).SelectedIndex = 2;
			try
			{
				// One byte off, no read ends in a line feed at byte 31; the stop flag still ends the reader.
				File.WriteAllText("COM3", "x12:34:56.7 2048 4095 1000 3000\r\n");
				Thread reader = new Thread(new ReaderThread(new ManualResetEvent(false), new ManualResetEvent(false), form).Run);
				reader.IsBackground = true;
				reader.Start();
				// Bounded at 300 waits of 10 ms each, with the stop flag raised from the 20th
				// round on.
				for(int i = 0; i < 300 && !reader.Join(10); i++)
				{
					if(i >= 20)
						ReaderThread.bStopThread = true;
					Application.DoEvents();
				}
				Assert.False(reader.IsAlive);

				File.WriteAllText("COM3", "12:34:56.7 2048 40x5 1000 3000\r\n");
				Button log = (Button)Find("button1");
				log.PerformClick();
				for(int i = 0; i < 300 && log.Text != "Start Log"; i++)
				{
					Thread.Sleep(10);
					Application.DoEvents();
				}
				Assert.Equal("Start Log", log.Text);
				Assert.False(ReaderThread.ss.Dsr);
			}
			finally
			{
				File.Delete("COM3");
			}
		}

		[Fact]
		public void ExcelRowsFollowThePowersShown()
		{
			StringWriter sheet = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(sheet);
			try
			{
				string[] reading = { "12:34:56.7", "1", "2", "3", "4", "5", "6", "7" };
				// P1 shown before Excel starts still gets its column.
				Tick("ckA2", true);
				((Button)Find("btStartExcel")).PerformClick();
				form.m_DelegateAddString(reading);
				Tick("ckA2", false);
				Tick("ckA3", true);
				form.m_DelegateAddString(reading);
				Tick("ckA1", true);
				form.m_DelegateAddString(reading);
				Tick("ckA1", false);
				Tick("ckA3", false);
				form.m_DelegateAddString(reading);
			}
			finally
			{
				Console.SetOut(console);
			}
			// F2 is empty and G2 holds 6 while only ckA3 is ticked. The last entry is empty
			// because the output ends in a newline.
			Assert.Equal(new string[] {
				"A1 = 12:34:56.7", "B1 = 1", "C1 = 2", "D1 = 3", "E1 = 4", "F1 = 5",
				"A2 = 12:34:56.7", "B2 = 1", "C2 = 2", "D2 = 3", "E2 = 4", "F2 = ", "G2 = 6",
				"A3 = 12:34:56.7", "B3 = 1", "C3 = 2", "D3 = 3", "E3 = 4", "F3 = 5", "G3 = 6", "H3 = 7",
				"A4 = 12:34:56.7", "B4 = 1", "C4 = 2", "D4 = 3", "E4 = 4", "" },
				sheet.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None));
		}
	}
}
