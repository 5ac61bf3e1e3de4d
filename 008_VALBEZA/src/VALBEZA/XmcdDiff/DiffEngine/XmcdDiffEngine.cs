/*
 * Compares two worksheets region by region. Top-level regions are paired by region id first, then
 * the rest by equal content. The nested regions of every pair are paired the same way, and a pair
 * is unchanged when both regions hold the same content, nested regions aside, and all of their
 * nested pairs are unchanged. The pairs come
 * in merged document order: the target's order, with each region found only in the source placed
 * before the next pair that follows it there. Both streams are read from their start and left open.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using XmcdDiff;

namespace VALBEZA.XmcdDiff.DiffEngine
{
    internal class XmcdDiffEngine
    {
        internal const string TopRegions = "/ws:worksheet/ws:regions/ws:region";
        internal const string NestedRegions = ".//ws:region";

        public XmcdDiffResults Compare(Stream source, Stream target)
        {
            XmcdDiffResults results = new XmcdDiffResults();
            results.AddRange(Pair(Regions(LoadWorksheet(source), TopRegions),
                Regions(LoadWorksheet(target), TopRegions)));
            return results;
        }

        /// <summary>
        /// Reads a worksheet from the start of the stream without closing it, since the generator
        /// reads the same stream again.
        /// </summary>
        internal static XmlDocument LoadWorksheet(Stream stream)
        {
            stream.Seek(0, SeekOrigin.Begin);
            XmlDocument doc = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(stream))
            {
                doc.Load(reader);
            }
            return doc;
        }

        internal static List<XmlElement> Regions(XmlNode node, string xPathExpr)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(new NameTable());
            ns.AddNamespace("ws", Utils.XMLNS_WORKSHEET20);
            List<XmlElement> regions = new List<XmlElement>();
            foreach (XmlElement region in node.SelectNodes(xPathExpr, ns))
                regions.Add(region);
            return regions;
        }

        private static string Id(XmlElement region)
        {
            return region == null ? null : region.GetAttribute("region-id");
        }

        private List<XmcdRegionDiff> Pair(List<XmlElement> source, List<XmlElement> target)
        {
            // match[t] is the source region paired with target[t]; free keeps the unpaired ones.
            XmlElement[] match = new XmlElement[target.Count];
            List<XmlElement> free = new List<XmlElement>(source);
            for (int pass = 0; pass < 2; pass++)
            {
                for (int t = 0; t < target.Count; t++)
                {
                    if (match[t] != null)
                        continue;
                    match[t] = free.Find(s => pass == 0 ? Id(s) == Id(target[t]) : s.InnerXml == target[t].InnerXml);
                    free.Remove(match[t]);
                }
            }

            List<XmcdRegionDiff> pairs = new List<XmcdRegionDiff>();
            int next = 0;
            for (int t = 0; t < target.Count; t++)
            {
                if (match[t] != null)
                {
                    for (int end = source.IndexOf(match[t]); next <= end; next++)
                        if (free.Contains(source[next]))
                            pairs.Add(Diff(source[next], null));
                }
                pairs.Add(Diff(match[t], target[t]));
            }
            for (; next < source.Count; next++)
                if (free.Contains(source[next]))
                    pairs.Add(Diff(source[next], null));
            return pairs;
        }

        private XmcdRegionDiff Diff(XmlElement source, XmlElement target)
        {
            XmcdRegionDiff diff = new XmcdRegionDiff(Id(source), Id(target));
            if (source == null)
                diff.DiffType = XmcdDiffNode.XmcdDiffType.Added;
            else if (target == null)
                diff.DiffType = XmcdDiffNode.XmcdDiffType.Deleted;
            else
            {
                // A change inside a nested region marks its parent too, on both sides alike.
                diff.NestedDiffs.AddRange(Pair(Regions(source, NestedRegions), Regions(target, NestedRegions)));
                diff.DiffType = OwnContent(source) == OwnContent(target)
                    && diff.NestedDiffs.TrueForAll(d => d.DiffType == XmcdDiffNode.XmcdDiffType.Unchanged)
                    ? XmcdDiffNode.XmcdDiffType.Unchanged : XmcdDiffNode.XmcdDiffType.Changed;
            }
            return diff;
        }

        /// <summary>
        /// The region's content with its nested regions taken out; they are compared on their own.
        /// </summary>
        private static string OwnContent(XmlElement region)
        {
            XmlElement copy = (XmlElement)region.CloneNode(true);
            foreach (XmlElement nested in Regions(copy, NestedRegions))
                nested.ParentNode.RemoveChild(nested);
            return copy.InnerXml;
        }
    }
}
