/*
 * Exercises PCons lists: building from an array at an offset, length, copying out to arrays,
 * shallow copy, reversal, element-wise equality and printing of shared and self-referencing cells.
 */
using System.Collections;
using Engine;
using NUnit.Framework;

namespace Tests.Engine
{
	[TestFixture]
	public class PConsTests
	{
		[Test]
		public void BuildsAndConvertsLists()
		{
			// Offset 1 skips the leading 0, so the list holds 1, "b" and null: three cells.
			PCons l = PCons.FromArray(new object[] { 0, 1, "b", null }, 1);
			Assert.AreEqual(3, PCons.length(l));
			CollectionAssert.AreEqual(new object[] { 1, "b", null }, l.ToArray());
			// Given a target array and start index, ToArray writes from index 1 on and leaves the
			// 9 at index 0 in place.
			CollectionAssert.AreEqual(new object[] { 9, 1, "b", null }, l.ToArray(new object[] { 9, 0, 0, 0 }, 1));
			PCons c = PCons.shallowCopy(l);
			Assert.AreNotSame(l, c);
			Assert.AreEqual(l, c);
			PCons r = PCons.reverse(c);
			CollectionAssert.AreEqual(new object[] { null, "b", 1 }, r.ToArray());
			// A null element prints as ().
			Assert.AreEqual("(1 \"b\" ())", l.ToString());
			Assert.IsNull(PCons.FromArray(null, 0));
		}

		[Test]
		public void EqualsComparesElementByElement()
		{
			PCons a = PCons.FromArray(new object[] { 1, null, "x" }, 0);
			Assert.IsTrue(a.Equals(PCons.FromArray(new object[] { 1, null, "x" }, 0)));
			Assert.IsFalse(a.Equals(PCons.FromArray(new object[] { 1, null }, 0)));
			Assert.IsFalse(a.Equals(PCons.FromArray(new object[] { 1, 2, "x" }, 0)));
			Assert.IsFalse(PCons.FromArray(new object[] { 1, 2, "x" }, 0).Equals(a));
			Assert.IsFalse(a.Equals("(1 () \"x\")"));
		}

		[Test]
		public void PrintsCircularListsOnceAndSharedListsInFull()
		{
			PCons s = new PCons(1, null);
			Assert.AreEqual("((1) (1))", new PCons(s, new PCons(s, null)).ToString());
			PCons l = new PCons(null, new PCons(2, null));
			// The head now points at its own cell, so printing meets it again and writes %circular
			// instead of recursing.
			l.hd = l;
			Assert.AreEqual("((%circular) 2)", PCons._ToString(l));
			Assert.AreEqual("((%circular) 2)", l.ToString(new Hashtable()));
		}
	}
}
