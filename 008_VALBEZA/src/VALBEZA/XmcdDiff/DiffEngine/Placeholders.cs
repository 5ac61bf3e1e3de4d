/*
 * Placeholder shapes of the comparison engine (issue 10), members as the program calls them, so the
 * tool builds until the engine is merged; the engine's own files replace this one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace VALBEZA.XmcdDiff.DiffEngine
{
	public interface IImageCache { }

	public class TempImageCache : IImageCache, IDisposable
	{
		public void Dispose() { throw new NotImplementedException(); }
	}

	public class XmcdRegionDiff
	{
		public string SourceRegionId { get { throw new NotImplementedException(); } }
		public string TargetRegionId { get { throw new NotImplementedException(); } }
	}

	public class XmcdDiffResults : IEnumerable<XmcdRegionDiff>
	{
		public int ChangeCount { get { throw new NotImplementedException(); } }
		public int RemoveCount { get { throw new NotImplementedException(); } }
		public int AddCount { get { throw new NotImplementedException(); } }
		public IEnumerator<XmcdRegionDiff> GetEnumerator() { throw new NotImplementedException(); }
		IEnumerator IEnumerable.GetEnumerator() { throw new NotImplementedException(); }
	}

	public class XmcdDiffEngine
	{
		public XmcdDiffResults Compare(Stream source, Stream target) { throw new NotImplementedException(); }
	}

	public class DiffXhtmlGenerator
	{
		public DiffXhtmlGenerator(IImageCache imageCache) { throw new NotImplementedException(); }
		public XmlDocument GetSourceXhtml(Stream source, XmcdDiffResults results) { throw new NotImplementedException(); }
		public XmlDocument GetTargetXhtml(Stream target, XmcdDiffResults results) { throw new NotImplementedException(); }
	}
}
