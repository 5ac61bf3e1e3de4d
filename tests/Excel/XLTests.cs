/*
 * Builds small xlsx packages by hand with System.IO.Packaging in a fresh temp folder and checks
 * that XL.readExcel and XL.writeExcel read every cell kind, accept each descriptor form, write
 * from a template, rewrite in place and honour XL's static switches. The fixture book f.xlsx has a
 * Data sheet with numbers, shared and inline strings, a boolean and empty cells, and an Other
 * sheet holding one cell. Because the switches are static, TearDown restores them after each test
 * so every test starts from the same state.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml;
using efiio_csharp;
using Mcd;
using Mpl.Run;
using NUnit.Framework;

namespace Tests.Excel
{
	[TestFixture]
	public class XLTests
	{
		const string M = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
		const string R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
		string dir, book;

		static void Put(PackagePart part, string xml)
		{
			// FileMode.Create empties the part's stream before the new XML is written.
			using (var w = new StreamWriter(part.GetStream(FileMode.Create))) w.Write(xml);
		}

		// A workbook with shared strings sst (null for none) and sheets given as name, worksheet body pairs.
		static string Book(string path, string sst, params string[] sheets)
		{
			using (var p = Package.Open(path, FileMode.Create))
			{
				var wb = p.CreatePart(new Uri("/xl/workbook.xml", UriKind.Relative), "application/xml");
				// The package-level officeDocument relationship is how the package layout points
				// to the workbook part.
				p.CreateRelationship(wb.Uri, TargetMode.Internal, R + "/officeDocument");
				string list = "";
				// sheets alternates name and body, so i steps by two and sheets[i + 1] is the
				// body; part names use i, giving s0, s2 and so on.
				for (int i = 0; i < sheets.Length; i += 2)
				{
					var sh = p.CreatePart(new Uri("/xl/s" + i + ".xml", UriKind.Relative), "application/xml");
					Put(sh, "<worksheet xmlns='" + M + "'>" + sheets[i + 1] + "</worksheet>");
					// Each sheet entry carries the id of the workbook's relationship to its part,
					// tying the name to its worksheet.
					list += "<sheet name='" + sheets[i] + "' r:id='" + wb.CreateRelationship(sh.Uri, TargetMode.Internal, R + "/worksheet").Id + "'/>";
				}
				if (sst != null)
				{
					var ss = p.CreatePart(new Uri("/xl/ss.xml", UriKind.Relative), "application/xml");
					Put(ss, "<sst xmlns='" + M + "'>" + sst + "</sst>");
					wb.CreateRelationship(ss.Uri, TargetMode.Internal, R + "/sharedStrings");
				}
				// The workbook is written last because its sheet list is complete only after the
				// loop.
				Put(wb, "<workbook xmlns='" + M + "' xmlns:r='" + R + "'><sheets>" + list + "</sheets></workbook>");
			}
			return path;
		}

		// Rows split by ';', cells by ' '.
		static string Show(MatVal m)
		{
			// NumVal cells print their real part in invariant culture, so 2.5 stays 2.5 and NaN
			// shows as NaN; other values use ToString.
			return string.Join(";", Enumerable.Range(0, m.Rows).Select(r => string.Join(" ", Enumerable.Range(0, m.Cols)
				.Select(c => m[r, c] is NumVal n ? n.Real.ToString(CultureInfo.InvariantCulture) : m[r, c].ToString()))));
		}

		static MatVal Mat(int rows, int cols, params object[] v)
		{
			var m = new MatVal(rows, cols);
			// Values fill row by row: index i goes to row i / cols, column i % cols, so with 2
			// columns the fifth value (i = 4) lands at row 2, column 0.
			for (int i = 0; i < v.Length; i++) m[i / cols, i % cols] = v[i];
			return m;
		}

		/// <summary>
		/// fill goes straight to readExcel; with the null default, empty cells come back as the NaN
		/// seen in the expectations.
		/// </summary>
		string Read(string descriptor, object fill = null) { return Show(XL.readExcel(book, descriptor, dir, fill)); }

		[SetUp]
		public void SetUp()
		{
			dir = Path.Combine(Path.GetTempPath(), "xl" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// Shared string 0 is hello and 1 is world; B1 and A3 point at them, and B2 has a style
			// but no value.
			book = Book(Path.Combine(dir, "f.xlsx"), "<si><t>hello</t></si><si><t>world</t></si>",
				"Data", "<dimension ref='A1:C3'/><sheetData>" +
				"<row r='1'><c r='A1'><v>1</v></c><c r='B1' t='s'><v>1</v></c><c r='C1' t='inlineStr'><is><t>in</t></is></c></row>" +
				"<row r='2'><c r='A2' t='b'><v>1</v></c><c r='B2' s='1'/><c r='C2'><v>2.5</v></c></row>" +
				"<row r='3'><c r='A3' t='s'><v>0</v></c><c r='C3'><v>-3</v></c></row></sheetData>",
				"Other", "<dimension ref='B2'/><sheetData><row r='2'><c r='B2'><v>7</v></c></row></sheetData>");
		}

		[TearDown]
		public void TearDown()
		{
			// Chained assignment clears all four flags in one statement; WriteExcelEnabled goes
			// back to true.
			XL.s_UseSharedStrings = XL.WriteExcelCreateDirectories = XL.WriteExcelOverwritesFiles = XL.WriteExcelKeepOld = false;
			XL.WriteExcelEnabled = true;
			Directory.Delete(dir, true);
		}

		[Test]
		public void ReadsEveryCellKindWithNaNForEmptyCells()
		{
			// The boolean in A2 reads as 1, and the valueless B2 and B3 read as NaN.
			Assert.AreEqual("1 world in;1 NaN 2.5;hello NaN -3", Read("Data!A1:C3"));
		}

		/// <summary>
		/// Lowercase A1 and R1C1 forms are accepted, a reversed range is swapped, a cell beyond the
		/// data reads NaN, and a sheet name alone or an empty descriptor reads the sheet's
		/// dimension range, the first sheet when none is named.
		/// </summary>
		[TestCase("Data!a1:B2", "1 world;1 NaN")]
		[TestCase("Data!r1c1:R2C2", "1 world;1 NaN")]
		[TestCase("Data!C3:B2", "NaN 2.5;NaN -3")]
		[TestCase("Data!C4", "NaN")]
		[TestCase("Other!R2C2", "7")]
		[TestCase("Other!", "7")]
		[TestCase("", "1 world in;1 NaN 2.5;hello NaN -3")]
		public void ReadsEachDescriptorForm(string descriptor, string expected)
		{
			Assert.AreEqual(expected, Read(descriptor));
		}

		[Test]
		public void ReadsByPositionWithFill()
		{
			// The range starts at row 2, column 2 and spans three rows by two columns; x stands in
			// for every empty cell, including row 4 beyond the data.
			Assert.AreEqual("x 2.5;x -3;x x", Show(XL.readExcel("f.xlsx", dir, 2, 2, 3, 2, "x")));
		}

		[TestCase("Nope!A1", "Sheet does not exist.")]
		[TestCase("Data!A1:B", "Bad dimension: A1:B")]
		public void BadDescriptorsRaise(string descriptor, string message)
		{
			Assert.AreEqual(message, Assert.Throws<AppException>(() => Read(descriptor)).Message);
		}

		[TestCase("n.xlsx")]
		[TestCase("n.xlsm")]
		public void WritesNewWorkbookFromTemplate(string file)
		{
			var v = Mat(2, 2, 1.0, "a<&", double.NaN, 2.5);
			// writeExcel hands back the matrix it was given; the new file comes from a template,
			// and data written at B2 leaves row 1 and column A reading NaN, while a<& checks that
			// XML-special characters survive.
			Assert.AreSame(v, XL.writeExcel(file, "Sheet1!B2", v, dir));
			Assert.AreEqual("NaN NaN NaN;NaN 1 a<&;NaN NaN 2.5", Show(XL.readExcel(file, "Sheet1!", dir, null)));
		}

		[TestCase("n.xls")]
		[TestCase("n.XLSX")]
		public void RejectsOtherExtensions(string file)
		{
			StringAssert.StartsWith("File type", Assert.Throws<AppException>(() => XL.writeExcel(file, "", Mat(1, 1, 1.0), dir)).Message);
		}

		[Test]
		public void RewriteKeepsOtherCellsAndSheets()
		{
			XL.writeExcel("f.xlsx", "Data!B2:B3", Mat(2, 1, 9.0, "z"), dir);
			Assert.AreEqual("1 world in;1 9 2.5;hello z -3", Read("Data!A1:C3"));
			Assert.AreEqual("7", Read("Other!B2"));
		}

		[Test]
		public void SharedStringsKeepExistingIds()
		{
			// With shared strings on, world reuses its existing entry and new is appended, so the
			// table ends with three unique strings.
			XL.s_UseSharedStrings = true;
			XL.writeExcel("f.xlsx", "Data!B3:C3", Mat(1, 2, "new", "world"), dir);
			Assert.AreEqual("1 world in;1 NaN 2.5;hello new world", Read("Data!A1:C3"));
			using (var p = Package.Open(book, FileMode.Open, FileAccess.Read))
			{
				var sst = new XmlDocument();
				sst.Load(p.GetPart(new Uri("/xl/ss.xml", UriKind.Relative)).GetStream());
				Assert.AreEqual("3", sst.DocumentElement.GetAttribute("uniqueCount"));
			}
		}

		[Test]
		public void SharedStringsWriteWithoutStringCellsAndRaiseWithoutTable()
		{
			XL.s_UseSharedStrings = true;
			XL.writeExcel("n.xlsx", "Sheet1!A1", Mat(1, 1, 7.0), dir);
			Assert.AreEqual("7", Show(XL.readExcel("n.xlsx", "Sheet1!", dir, null)));
			// b.xlsx has no shared string table, so writing a string to it with the switch on
			// raises.
			Book(Path.Combine(dir, "b.xlsx"), null, "S", "<dimension ref='A1'/><sheetData/>");
			Assert.AreEqual("Missing shared string table.", Assert.Throws<AppException>(() => XL.writeExcel("b.xlsx", "S!A1", Mat(1, 1, "x"), dir)).Message);
		}

		[Test]
		public void WriteCanBeDisabled()
		{
			XL.WriteExcelEnabled = false;
			Assert.Throws<AppException>(() => XL.writeExcel("f.xlsx", "Data!A1", Mat(1, 1, 1.0), dir));
		}

		[Test]
		public void CreatesDirectoriesOnlyWhenSet()
		{
			// Without the switch, the missing sub folder surfaces as the framework's
			// DirectoryNotFoundException.
			Assert.Throws<DirectoryNotFoundException>(() => XL.writeExcel("sub/n.xlsx", "", Mat(1, 1, 1.0), dir));
			XL.WriteExcelCreateDirectories = true;
			XL.writeExcel("sub/n.xlsx", "", Mat(1, 1, 1.0), dir);
			Assert.AreEqual("1", Show(XL.readExcel("sub/n.xlsx", "", dir, null)));
		}

		[Test]
		public void OverwriteStartsFromTemplate()
		{
			// Without overwriting, writing to a sheet f.xlsx lacks raises; with it the file is
			// rebuilt from the template, so Data is gone.
			Assert.Throws<AppException>(() => XL.writeExcel("f.xlsx", "Sheet1!A1", Mat(1, 1, 1.0), dir));
			XL.WriteExcelOverwritesFiles = true;
			XL.writeExcel("f.xlsx", "Sheet1!A1", Mat(1, 1, 1.0), dir);
			Assert.Throws<AppException>(() => Read("Data!A1"));
		}

		[TestCase(false)]
		[TestCase(true)]
		public void KeepsOldFileOnlyWhenSet(bool keep)
		{
			XL.WriteExcelKeepOld = keep;
			XL.writeExcel("f.xlsx", "Data!A1", Mat(1, 1, 5.0), dir);
			// The kept copy of f.xlsx is named f.xOLD.
			Assert.AreEqual(keep, File.Exists(Path.Combine(dir, "f.xOLD")));
			Assert.AreEqual("5", Read("Data!A1"));
		}

		[Test]
		public void LargeMatrixRoundTripsThroughSecondDomain()
		{
			var v = new MatVal(101, 100);
			for (int r = 0; r < 101; r++)
				for (int c = 0; c < 100; c++) v[r, c] = r * 100.0 + c + 0.5;
			// A 101 by 100 matrix is large enough for UsesIsolatedStorage to report true.
			Assert.IsTrue(XL.UsesIsolatedStorage(v));
			XL.writeExcel("big.xlsx", "", v, dir);
			Assert.AreEqual(Show(v), Show(XL.readExcel("big.xlsx", "Sheet1!", dir, null)));
			// the second domain honours the settings of this one
			XL.WriteExcelKeepOld = true;
			XL.writeExcel("big.xlsx", "", v, dir);
			Assert.IsTrue(File.Exists(Path.Combine(dir, "big.xOLD")));
			XL.WriteExcelEnabled = false;
			Assert.Throws<AppException>(() => XL.writeExcel("big.xlsx", "", v, dir));
		}
	}
}
