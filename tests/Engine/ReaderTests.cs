/*
 * Drives Reader over strings wrapped in PushbackReader, with a delegate that interns each name
 * into a per-test Hashtable so results can be compared by identity against syms. It covers nested
 * lists, comments, integers against symbols, strings and their errors, tokens ended by
 * parentheses, and reader macros added at run time. Each read call takes one datum from the stream
 * and returns null once input is used up.
 */
using System;
using System.Collections;
using System.IO;
using Engine;
using NUnit.Framework;

namespace Tests.Engine
{
	[TestFixture]
	public class ReaderTests
	{
		// The host's symbols: one object per name, printing as its name.
		sealed class Sym { public string Name; public override string ToString() { return Name; } }
		Hashtable syms;
		Reader reader;

		[SetUp]
		public void SetUp()
		{
			syms = new Hashtable();
			// A fresh table per test keeps symbol identities from one test out of the next.
			reader = new Reader(Intern);
		}

		/// <summary>
		/// Returns the stored Sym for a name, creating and storing one on first use, so a repeated
		/// name yields the same object.
		/// </summary>
		object Intern(string s) { return syms[s] ?? (syms[s] = new Sym { Name = s }); }

		static PushbackReader In(string s) { return new PushbackReader(new StringReader(s)); }

		[Test]
		public void ReadsNestedListWithCommentsAndPrintsIt()
		{
			// The ; comment runs to the newline, so the ) inside it does not close the list and x
			// still belongs to it.
			var l = (PCons)reader.read(In("(a (b 12) \"str\" -5 ; comment )\n x) ; done"));
			Assert.AreEqual("(a (b 12) \"str\" -5 x)", l.ToString());
			Assert.AreSame(syms["a"], l.hd);
			Assert.AreEqual(-5, l.ToArray()[3]);
			Assert.AreEqual("str", l.ToArray()[2]);
		}

		[Test]
		public void EmptyListsAndTokensEndedByMacros()
		{
			// x(y)z shows that parentheses end a token with no whitespace: it reads as x, then
			// (y), then z.
			var t = In("(a () (b (c))) x(y)z ()");
			Assert.AreEqual("(a () (b (c)))", PCons._ToString(reader.read(t)));
			Assert.AreSame(Intern("x"), reader.read(t));
			Assert.AreEqual("(y)", reader.read(t).ToString());
			Assert.AreSame(Intern("z"), reader.read(t));
			Assert.IsNull(reader.read(t));
			Assert.IsNull(reader.read(t));
		}

		[TestCase("12", 12)]
		[TestCase("+7", 7)]
		[TestCase("2147483648", null)]
		[TestCase("12345678901", null)]
		[TestCase("1.5", null)]
		[TestCase("1e", null)]
		[TestCase("abc", null)]
		public void IntegersAndSymbols(string text, object number)
		{
			object o = reader.read(In(text));
			if (number != null) Assert.AreEqual(number, o);
			else Assert.AreSame(syms[text], o);
		}

		[Test, Timeout(10000)]
		public void StringsKeepEscapesAndEndAtEndOfInput()
		{
			var t = In("\"a\\\"b c\"");
			// The backslash escape is kept as written in the result.
			Assert.AreEqual("a\\\"b c", reader.read(t));
			Assert.IsNull(reader.read(t));
			var ex = Assert.Throws<Exception>(() => reader.read(In("\"open")));
			Assert.AreEqual("unterminated string", ex.Message);
			Assert.AreEqual("unterminated list", Assert.Throws<Exception>(() => reader.read(In("(a (b"))).Message);
		}

		[Test]
		public void StringColonTokenIsOneSymbol()
		{
			var t = In("\"abc\":foo rest");
			Assert.AreSame(Intern("\"abc\":foo"), reader.read(t));
			Assert.AreSame(Intern("rest"), reader.read(t));
			Assert.AreEqual("(\"abc\": x)", reader.read(In("(\"abc\": x)")).ToString());
		}

		[Test]
		public void ReaderMacrosExtendTheSyntax()
		{
			// The true flag makes the quote end a token, unlike # below, so a'b splits while x#y
			// stays one symbol.
			reader.add_reader_macro('\'', (r, t, ch) => new PCons(Intern("quote"), new PCons(r.read(t), null)), true);
			reader.add_reader_macro('#', (r, t, ch) => r.eat_white(t), false);
			var t2 = In("(a'b '(c)) x#y # z");
			Assert.AreEqual("(a (quote b) (quote (c)))", reader.read(t2).ToString());
			Assert.AreSame(Intern("x#y"), reader.read(t2));
			// The # macro returns whatever eat_white returns, here the code of z.
			Assert.AreEqual((int)'z', reader.read(t2));
			// Index 256 is rejected with the reader's own message, while redefining ( fails with
			// ArgumentException.
			Assert.AreEqual("bad reader macro index", Assert.Throws<Exception>(() => reader.add_reader_macro(256, null, true)).Message);
			Assert.Throws<ArgumentException>(() => reader.add_reader_macro('(', null, true));
		}
	}
}
