/*
 * Renders one side of a comparison as markup for the page through the stylesheet XmcdDiff.xslt, which
 * ships beside the program: a TransformContent div holding one div per top-level region, nested
 * regions as divs inside it, each with its region-id, id and the class of its diff kind
 * (DiffChanged, DiffRemoved, DiffAdded, or "" when unchanged), showing the region's text. Worksheet
 * images are stored through the image cache and linked; without a cache they are left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using XmcdDiff;

namespace VALBEZA.XmcdDiff.DiffEngine
{
    internal class DiffXhtmlGenerator
    {
        private IImageCache _imageCache;

        private XslCompiledTransform _transform = new XslCompiledTransform();

        public DiffXhtmlGenerator(IImageCache imageCache)
        {
            _imageCache = imageCache;
            using (Stream stylesheet = Utils.ReadAppRelativeFile("XmcdDiff.xslt"))
            using (XmlReader reader = XmlReader.Create(stylesheet))
            {
                _transform.Load(reader);
            }
        }

        public XmlDocument GetSourceXhtml(Stream source, XmcdDiffResults results)
        {
            return GetXhtml(source, results, "source");
        }

        public XmlDocument GetTargetXhtml(Stream target, XmcdDiffResults results)
        {
            return GetXhtml(target, results, "target");
        }

        private XmlDocument GetXhtml(Stream stream, XmcdDiffResults results, string side)
        {
            Extension diff = new Extension(_imageCache);
            AddClasses(diff.Classes, results, side == "source");
            XsltArgumentList args = new XsltArgumentList();
            args.AddParam("side", "", side);
            args.AddParam("ws", "", Utils.XMLNS_WORKSHEET20);
            args.AddExtensionObject("urn:xmcddiff", diff);

            XmlDocument xhtml = new XmlDocument();
            using (XmlWriter writer = xhtml.CreateNavigator().AppendChild())
            {
                _transform.Transform(XmcdDiffEngine.LoadWorksheet(stream), args, writer);
            }
            // Written as <div ...></div>: the page is parsed as HTML, where <div/> stays open.
            foreach (XmlElement div in xhtml.GetElementsByTagName("div"))
                div.IsEmpty = false;
            return xhtml;
        }

        private static void AddClasses(Dictionary<string, string> classes, List<XmcdRegionDiff> diffs, bool source)
        {
            foreach (XmcdRegionDiff diff in diffs)
            {
                string id = source ? diff.SourceRegionId : diff.TargetRegionId;
                if (id != null)
                {
                    classes[id] = diff.DiffType == XmcdDiffNode.XmcdDiffType.Changed ? "DiffChanged"
                        : diff.DiffType == XmcdDiffNode.XmcdDiffType.Deleted ? "DiffRemoved"
                        : diff.DiffType == XmcdDiffNode.XmcdDiffType.Added ? "DiffAdded" : "";
                }
                AddClasses(classes, diff.NestedDiffs, source);
            }
        }

        /// <summary>
        /// The stylesheet's diff:Class and diff:Image.
        /// </summary>
        public class Extension
        {
            internal Dictionary<string, string> Classes = new Dictionary<string, string>();
            private IImageCache _imageCache;

            internal Extension(IImageCache imageCache)
            {
                _imageCache = imageCache;
            }

            public string Class(string regionId)
            {
                string diffClass;
                return Classes.TryGetValue(regionId, out diffClass) ? diffClass : "";
            }

            public string Image(string base64, string format)
            {
                return _imageCache == null ? "" : _imageCache.StoreImage(Convert.FromBase64String(base64), "." + format);
            }
        }
    }
}
