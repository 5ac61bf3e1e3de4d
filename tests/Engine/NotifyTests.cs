/*
 * Checks that Notify stores each added window handle once and ignores removal of one it never
 * held, by reading its private list.
 */
using System.Collections;
using System.Reflection;
using Engine;
using NUnit.Framework;

namespace Tests.Engine
{
	[TestFixture]
	public class NotifyTests
	{
		[Test]
		public void KeepsEachWindowOnce()
		{
			var n = new Notify();
			n.Add(5); n.Add(7); n.Add(5);
			n.Remove(7); n.Remove(9);
			var hwnds = (ArrayList)typeof(Notify).GetField("m_hwnds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(n);
			CollectionAssert.AreEqual(new[] { 5 }, hwnds);
		}
	}
}
