/*
 * The outcome of one comparison: the region pairs in merged document order, unchanged pairs
 * included, and the counts of changed, removed and added top-level regions that the legend shows.
 */
using System.Collections.Generic;

namespace VALBEZA.XmcdDiff.DiffEngine
{
    internal class XmcdDiffResults : List<XmcdRegionDiff>
    {
        public int ChangeCount
        {
            get { return FindAll(d => d.DiffType == XmcdDiffNode.XmcdDiffType.Changed).Count; }
        }

        public int RemoveCount
        {
            get { return FindAll(d => d.DiffType == XmcdDiffNode.XmcdDiffType.Deleted).Count; }
        }

        public int AddCount
        {
            get { return FindAll(d => d.DiffType == XmcdDiffNode.XmcdDiffType.Added).Count; }
        }
    }

    /// <summary>
    /// One pairing of a source and a target region; the id of a missing side is null.
    /// </summary>
    internal class XmcdRegionDiff
    {
        private string _sourceRegionId;
        private string _targetRegionId;
        private XmcdDiffNode.XmcdDiffType _diffType;
        private List<XmcdRegionDiff> _nestedDiffs = new List<XmcdRegionDiff>();

        public XmcdRegionDiff(string sourceRegionId, string targetRegionId)
        {
            _sourceRegionId = sourceRegionId;
            _targetRegionId = targetRegionId;
        }

        public string SourceRegionId
        {
            get { return _sourceRegionId; }
        }

        public string TargetRegionId
        {
            get { return _targetRegionId; }
        }

        public XmcdDiffNode.XmcdDiffType DiffType
        {
            get { return _diffType; }
            set { _diffType = value; }
        }

        public List<XmcdRegionDiff> NestedDiffs
        {
            get { return _nestedDiffs; }
        }
    }
}
