/*
 * Tests Elveno.Symbolics helpers from the Std assembly, reached through an extern alias: hex name
 * mangling, hex digit conversion, escaping, number checks, per-thread interrupt flags and matrix
 * resizing, and a run of the host program that calls into the part by method name.
 */
extern alias Std;
using System.Diagnostics;
using System.IO;
using Std::Elveno;
using Mcd;
using NUnit.Framework;

namespace Tests.Std
{
	[TestFixture]
	public class SymbolicsTests
	{
		[Test]
		public void MangleRoundTripsNonAsciiAndKeepsAscii()
		{
			// Non-ASCII input is rewritten and unmangles back, while ASCII text passes through
			// both ways unchanged.
			string m = Symbolics._mangle_hex("héllo");
			Assert.AreEqual("_hex_68C3A96C6C6F", m);
			Assert.AreEqual("héllo", Symbolics._unmangle_hex(m));
			Assert.AreEqual("plain", Symbolics._mangle_hex("plain"));
			Assert.AreEqual("plain", Symbolics._unmangle_hex("plain"));
		}

		[Test]
		public void HexDigitsConvertBothWays()
		{
			// 0x0F and 0xA0 cover a leading zero digit and a letter digit in the round trip.
			CollectionAssert.AreEqual(new byte[] { 0x0F, 0xA0 }, Symbolics.from_hex(Symbolics.to_hex(new byte[] { 0x0F, 0xA0 })));
			Assert.AreEqual(11, Symbolics.hexdig('B'));
			Assert.AreEqual(7, Symbolics.hexdig('7'));
			// dighex returns a character code as an int, upper-case for 10 to 15.
			Assert.AreEqual((int)'C', Symbolics.dighex(12));
			Assert.AreEqual((int)'3', Symbolics.dighex(3));
		}

		[Test]
		public void MupadEscapeEscapesQuotesAndBackslashes()
		{
			Assert.AreEqual("a\\\"b\\\\c", Symbolics._mupad_escape("a\"b\\c"));
		}

		[Test]
		public void IsNumberAcceptsOnlyNumericCharacters()
		{
			Assert.IsTrue(Symbolics.is_number("1.5e-3"));
			Assert.IsFalse(Symbolics.is_number("x1"));
		}

		[Test]
		public void InterruptRequestsAreRecordedPerThread()
		{
			int id = Symbolics.current_thread_id();
			Assert.AreNotEqual(0, id);
			// Flags are keyed by thread id, so a request for id leaves id + 1 unset, and
			// UnRequestInterrupt clears it again.
			Symbolics.RequestInterrupt(id);
			Assert.IsTrue(Std::Module1._Thread_interruptRequested(id));
			Assert.IsFalse(Std::Module1._Thread_interruptRequested(id + 1));
			Symbolics.UnRequestInterrupt(id);
			Assert.IsFalse(Std::Module1._Thread_interruptRequested(id));
		}

		[Test]
		public void EnsureSizeGrowsWithDefaultOrKeepsMatrix()
		{
			var m = Symbolics._sym_new_matrix(1, 2);
			m[0, 0] = 1.0; m[0, 1] = 2.0;
			// When the matrix already covers the requested size, the same object comes back.
			Assert.AreSame(m, Symbolics._sym_ensure_size(m, 1, 1, 0.0));
			// Growing to 2 by 3 keeps the old cells and fills each new cell, in a new row or a new
			// column alike, with the default.
			var g = Symbolics._sym_ensure_size(m, 2, 3, "x");
			Assert.AreEqual(2, g.Rows);
			Assert.AreEqual(3, g.Cols);
			Assert.AreEqual(2.0, ((NumVal)g[0, 1]).Real);
			Assert.AreEqual("x", g[1, 2]);
			Assert.AreEqual("x", g[0, 2]);
		}

		[Test]
		public void DebugReturnsItsArgument()
		{
			object o = new object();
			Assert.AreSame(o, Symbolics._dbg(o));
		}

		[Test]
		public void ExamplePrintsResultOfCallIntoPart()
		{
			string dir = Path.GetDirectoryName(typeof(SymbolicsTests).Assembly.Location);
			string host = Path.Combine(dir, "..", "Host", "Host.exe"), part = Path.Combine(dir, "..", "004_std", "004_std.dll");
			// Runs the host under mono with the part's dll, a fully qualified method name and its
			// arguments; [1,2;3,4] is a 2 by 2 matrix whose rows are split by ;.
			var psi = new ProcessStartInfo("mono", "\"" + host + "\" \"" + part + "\" Elveno.Symbolics._sym_ensure_size [1,2;3,4] 2 3 9")
			{ UseShellExecute = false, RedirectStandardOutput = true };
			using (var p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.AreEqual(0, p.ExitCode);
				// The third column filled with 9s prints with two spaces between values and a
				// newline after each row.
				Assert.AreEqual("1  2  9\n3  4  9\n", output);
			}
		}
	}
}
