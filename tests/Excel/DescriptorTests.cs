/*
 * Checks Descriptor's parsing of sheet-qualified ranges, how it sets or checks a range against a
 * matrix's rows and columns, and ExcelSupport's conversion between column letters and numbers.
 */
using efiio_csharp;
using Mpl.Run;
using NUnit.Framework;

namespace Tests.Excel
{
	[TestFixture]
	public class DescriptorTests
	{
		[Test]
		public void ReversedRangeIsSwappedAndSized()
		{
			// C3:A1 is held as A1:C3: the corners are swapped so Left is at most Right and Top at
			// most Bottom, giving width and height 3.
			var d = new Descriptor("Data!C3:A1", 3, 3);
			Assert.AreEqual(new[] { 1, 1, 3, 3, 3, 3 }, new[] { d.Left, d.Top, d.Right, d.Bottom, d.Width, d.Height });
			Assert.AreEqual("Data", d.SheetName);
			Assert.AreEqual("A1:C3", d.A1ref);
			Assert.AreEqual("R1C1:R3C3", d.R1C1ref);
		}

		[Test]
		public void MatrixSizeSetsOrChecksTheRange()
		{
			// A single cell is the top-left corner: B2 with 2 rows and 3 columns grows to B2:D3.
			Assert.AreEqual("B2:D3", new Descriptor("B2", 2, 3).Dimension);
			Assert.AreEqual("A1:C2", new Descriptor("S!", 2, 3).Dimension);
			// Row 2, column 3, then 3 rows by 2 columns: C2 spreads to D4.
			Assert.AreEqual("C2:D4", new Descriptor(2, 3, 3, 2).A1ref);
			// A given range that does not match the matrix size raises.
			StringAssert.StartsWith("specified_dimension", Assert.Throws<AppException>(() => new Descriptor("A1:B2", 3, 2)).Message);
		}

		[Test]
		public void MakesReferencesAndDimensions()
		{
			// Column 28 is AB: past Z at 26, two more.
			Assert.AreEqual("AB7", Descriptor.MakeA1Reference(7, 28));
			Assert.AreEqual("R7C28", Descriptor.MakeR1C1Reference(7, 28));
			Assert.AreEqual("B1:C4", Descriptor.MakeA1Dimension(1, 2, 4, 3));
			Assert.AreEqual("R1C2:R4C3", Descriptor.MakeR1C1Dimension(1, 2, 4, 3));
		}

		[TestCase("A", 1)]
		[TestCase("Z", 26)]
		[TestCase("AA", 27)]
		[TestCase("AZ", 52)]
		[TestCase("XFD", 16384)]
		public void ColumnLettersConvertBothWays(string col, int n)
		{
			Assert.AreEqual(n, ExcelSupport.colToInt(col));
			Assert.AreEqual(col, ExcelSupport.intToCol(n));
			Assert.AreEqual(ExcelSupport.intToCol(n + 1), ExcelSupport.nextCol(col));
			Assert.AreEqual(col, ExcelSupport.prevCol(ExcelSupport.intToCol(n + 1)));
		}

		[Test]
		public void ColumnWithNonLetterRaises()
		{
			Assert.AreEqual("Invalid char", Assert.Throws<AppException>(() => ExcelSupport.colToInt("$A")).Message);
		}
	}
}
