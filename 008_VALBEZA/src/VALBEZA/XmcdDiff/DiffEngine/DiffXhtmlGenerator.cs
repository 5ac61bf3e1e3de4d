/*
 * Renders one side of a comparison as markup for the page: a TransformContent div holding one div
 * per top-level region, nested regions as divs inside it. Each region div carries region-id
 * "mc-region-{id}-source" or "-target", an id and the class of its diff kind (DiffChanged,
 * DiffRemoved, DiffAdded, or "" when unchanged), and shows the region's text. Worksheet images are
 * stored through the image cache and linked; without a cache they are left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using XmcdDiff;

namespace VALBEZA.XmcdDiff.DiffEngine
{
    internal class DiffXhtmlGenerator
    {
        private IImageCache _imageCache;

        public DiffXhtmlGenerator(IImageCache imageCache)
        {
            _imageCache = imageCache;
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
            Dictionary<string, string> classes = new Dictionary<string, string>();
            AddClasses(classes, results, side == "source");

            XmlDocument xhtml = new XmlDocument();
            XmlElement content = AppendDiv(xhtml, xhtml);
            content.SetAttribute("id", "TransformContent");
            foreach (XmlElement region in XmcdDiffEngine.Regions(XmcdDiffEngine.LoadWorksheet(stream), XmcdDiffEngine.TopRegions))
                Render(region, content, classes, side);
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

        private static XmlElement AppendDiv(XmlDocument xhtml, XmlNode parent)
        {
            XmlElement div = xhtml.CreateElement("div");
            // Written as <div ...></div>: the page is parsed as HTML, where <div/> stays open.
            div.IsEmpty = false;
            return (XmlElement)parent.AppendChild(div);
        }

        private void Render(XmlNode node, XmlElement parent, Dictionary<string, string> classes, string side)
        {
            XmlDocument xhtml = parent.OwnerDocument;
            if (XmcdDiffEngine.IsRegion(node))
            {
                string id = ((XmlElement)node).GetAttribute("region-id");
                string regionId = string.Format("mc-region-{0}-{1}", id, side);
                string diffClass;
                parent = AppendDiv(xhtml, parent);
                parent.SetAttribute("region-id", regionId);
                parent.SetAttribute("id", regionId);
                parent.SetAttribute("class", classes.TryGetValue(id, out diffClass) ? diffClass : "");
            }
            else if (node.LocalName == "image" && node.NamespaceURI == Utils.XMLNS_WORKSHEET20)
            {
                if (_imageCache != null)
                {
                    XmlElement img = (XmlElement)parent.AppendChild(xhtml.CreateElement("img"));
                    img.SetAttribute("src", _imageCache.StoreImage(Convert.FromBase64String(node.InnerText),
                        "." + ((XmlElement)node).GetAttribute("format")));
                }
                return;
            }
            else if (node is XmlText || node is XmlCDataSection)
            {
                parent.AppendChild(xhtml.CreateElement("p")).AppendChild(xhtml.CreateTextNode(node.Value.Trim()));
                return;
            }

            foreach (XmlNode child in node.ChildNodes)
                Render(child, parent, classes, side);
        }
    }
}
