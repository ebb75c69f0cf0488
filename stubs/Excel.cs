// Stand-in for Excel's interop types, the host program that ExcelDump writes readings into; Excel does
// not run here. A workbook added has one worksheet, and each value set prints its cell and the value as
// one line on standard output, such as "B2 = 2.501".
using System;
using System.Collections.Generic;

namespace Excel
{
	public enum XlWBATemplate { xlWBATWorksheet }

	public interface Application
	{
		bool Visible { get; set; }
		Workbooks Workbooks { get; }
	}

	public class ApplicationClass : Application
	{
		private Workbooks workbooks = new Workbooks();

		public bool Visible { get; set; }

		public Workbooks Workbooks
		{
			get { return workbooks; }
		}
	}

	public class Workbooks
	{
		private List<_Workbook> list = new List<_Workbook>();

		public _Workbook Add(object template)
		{
			_Workbook workbook = new _Workbook();
			list.Add(workbook);
			return workbook;
		}

		public _Workbook this[object index]
		{
			get { return list[(int)index - 1]; }
		}
	}

	public class _Workbook
	{
		private Sheets worksheets = new Sheets();

		public Sheets Worksheets
		{
			get { return worksheets; }
		}
	}

	public class Sheets
	{
		private _Worksheet[] list = { new _Worksheet() };

		public object this[object index]
		{
			get { return list[(int)index - 1]; }
		}
	}

	public class _Worksheet
	{
		public Range get_Range(object cell1, object cell2)
		{
			return new Range((string)cell1);
		}
	}

	public class Range
	{
		private string cell;

		public Range(string cell)
		{
			this.cell = cell;
		}

		public void set_Value(object rangeValueDataType, object value)
		{
			Console.WriteLine(cell + " = " + value);
		}
	}
}
