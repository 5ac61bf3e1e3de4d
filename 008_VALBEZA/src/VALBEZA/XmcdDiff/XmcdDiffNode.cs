/*
 * Wraps one rendered region div together with its 1-based position in its document's region list.
 * It classifies the div as unchanged, changed, deleted or added from its class attribute, once, in
 * the constructor.
 */
using System.Drawing;
using System.Xml;
using System;

namespace VALBEZA.XmcdDiff
{
    class XmcdDiffNode
    {
        private int _position = -1;
        private XmlNode _regionNode;
        private XmcdDiffType _diffType;
        private PointF _topLeft;

        public int Position
        {
            get { return _position; }
        }

        public XmlNode RegionNode
        {
            get { return _regionNode; }
        }

        public XmcdDiffType DiffType
        {
            get { return _diffType; }
        }

        public PointF TopLeft
        {
            get { return _topLeft; }
        }

        /// <summary>
        /// Position -1 marks a node that was not taken from a list.
        /// </summary>
        public XmcdDiffNode(XmlNode regionNode) : this(regionNode, -1)
        {
        }

        public XmcdDiffNode(XmlNode regionNode, int position)
        {
            _regionNode = regionNode;
            _position = position;
            SetDiffType();
        }

        public enum XmcdDiffType
        {
            Unchanged, Changed, Deleted, Added
        }

        /// <summary>
        /// Determine the type of change based on value of the class attribute.
        /// A region whose class is not set is considered changed if any of
        /// its descendent regions has a class set.
        /// </summary>
        private void SetDiffType()
        {
            // The div must have a class attribute. Surrounding whitespace is ignored, but the
            // match below is exact and case-sensitive.
            string changeType = _regionNode.Attributes["class"].Value.Trim();

            if (changeType == "DiffChanged")
            {
                _diffType = XmcdDiffType.Changed;
                return;
            }
            else if (changeType == "DiffRemoved")
            {
                _diffType = XmcdDiffType.Deleted;
                return;
            }
            else if (changeType == "DiffAdded")
            {
                _diffType = XmcdDiffType.Added;
                return;
            }

            // If we got this far there are two other variations
            //  1. A descendent region has a class set => changed
            //  2. No descendent region has a class set => unchanged

            string xPathExpr = "descendant::div[@region-id][@class!='']";
            // Under XPath 1.0, @class!='' holds only for descendants that have a class attribute
            // with a non-empty value. A nested region without any class attribute therefore does
            // not make this one Changed.
            if (_regionNode.SelectNodes(xPathExpr).Count > 0)
            {
                _diffType = XmcdDiffNode.XmcdDiffType.Changed;
            }
            else
            { 
                _diffType = XmcdDiffNode.XmcdDiffType.Unchanged;
            }
        }
    }

}
