/*
 * Turns the engine's region-pair results into the JavaScript array string the page uses to list
 * and step through changes. For each diff result it finds the matching region div in each rendered
 * document by region-id, takes its 1-based position in that document's list and appends one entry.
 * Matched pairs of the same kind also get paired sync ids written into both documents. Entries
 * keep the order in which the diff results enumerate.
 */
using System.Xml;
using System;
using VALBEZA.XmcdDiff.DiffEngine;
using System.Text;

namespace VALBEZA.XmcdDiff
{
    class RegionSorter
    {
        private XmlNodeList _sourceRegionList;
        private XmlNodeList _targetRegionList;
        private IDiffModel _diffModel;
        private int _currentTargetPosition;
        private StringBuilder _regionIdList;
        /// <summary>
        /// Counter behind the sync ids. It starts at 0 in every sorter, so ids restart with each
        /// comparison.
        /// </summary>
        private int _nextSyncId;

        /// <summary>
        /// Create an instance of the RegionSorter class.
        /// </summary>
        /// <param name="diffModel"></param>
        /// <param name="sourceList"></param>
        /// <param name="targetList"></param>
        public RegionSorter(IDiffModel diffModel,
            XmlNodeList sourceList, XmlNodeList targetList)
        {
            _sourceRegionList = sourceList;
            _targetRegionList = targetList;
            _diffModel = diffModel;
        }

        /// <summary>
        /// Use this method to retrieve the sorted list of changed region 
        /// numbers as a JavaScript array string.
        /// </summary>
        /// <returns></returns>
        public StringBuilder GetSortedList()
        {
            _regionIdList = new StringBuilder(_sourceRegionList.Count);
            Sort();

            if (_regionIdList.Length > 0)
            {
                // Drops the trailing comma left by the last entry, so the list is valid inside
                // "new Array(...)".
                _regionIdList = _regionIdList.Remove(_regionIdList.Length - 1, 1);
            }

            return _regionIdList;
        }

        /// <summary>
        /// Sorts the list of changed region ids.
        /// </summary>
        private void Sort()
        {
            foreach (XmcdRegionDiff regionDiff in _diffModel.DiffResults)
            {
                XmcdDiffNode sourceNode =
                    GetXmcdDiffSourceNode(regionDiff.SourceRegionId);

                XmcdDiffNode targetNode =
                    GetXmcdDiffTargetNode(regionDiff.TargetRegionId);

                if (sourceNode == null && targetNode == null)
                {
                    // Should not happen
                    continue;
                }

                // A side with no matching div is written as position -1 and always tagged
                // "change". No sync ids are set, since there is nothing to pair. Example: a region
                // only on the right, at position 4, gives "new Array(-1,4,'change'),".
                if (sourceNode == null)
                {
                    _regionIdList.Append(GetRegionListEntry(-1, targetNode.Position, "change"));
                }
                else if (targetNode == null)
                {
                    _regionIdList.Append(GetRegionListEntry(sourceNode.Position, -1, "change"));
                }
                else if (sourceNode.DiffType == targetNode.DiffType)
                {
                    // Both Unchanged gives 'unchanged'. Both Changed, Deleted or Added gives
                    // 'change'. A pair whose kinds differ matches no branch and adds no entry.
                    string diffType = sourceNode.DiffType == XmcdDiffNode.XmcdDiffType.Unchanged
                        ? "unchanged" : "change";

                    _regionIdList.Append(
                        GetRegionListEntry(sourceNode.Position, targetNode.Position, diffType));
                        
                    SetSyncId(sourceNode, targetNode);
                }
            }
        }

        /// <summary>
        /// Retrieve the XmlNode for the specified changed region id from the
        /// target document.
        /// </summary>
        /// <param name="regionId"></param>
        /// <returns></returns>
        private XmcdDiffNode GetXmcdDiffTargetNode(string regionId)
        {
            if (regionId == null || regionId.Length == 0)
                return null;

            // Positions are 1-based: the first div in the list reports 1.
            int position = 0;
            foreach (XmlNode node in _targetRegionList)
            {
                position++;
                // Exact, case-sensitive match; for example, id "12" matches only
                // "mc-region-12-target".
                if (node.Attributes["region-id"].Value.Equals(
                    String.Format("mc-region-{0}-target", regionId)))
                    return new XmcdDiffNode(node, position);
            }
            return null;
        }

        /// <summary>
        /// Retrieve the XmlNode for the specified changed region id from the
        /// source document.
        /// </summary>
        /// <param name="regionId"></param>
        /// <returns></returns>
        private XmcdDiffNode GetXmcdDiffSourceNode(string regionId)
        {
            if (regionId == null || regionId.Length == 0)
                return null;

            int position = 0;
            foreach (XmlNode node in _sourceRegionList)
            {
                position++;
                if (node.Attributes["region-id"].Value.Equals(
                    String.Format("mc-region-{0}-source", regionId)))
                    return new XmcdDiffNode(node, position);
            }
            return null;
        }

        /// <summary>
        /// Set this region to be synchronized by creating an 'id' attribute
        /// for it.
        /// </summary>
        /// <param name="sourceNode"></param>
        /// <param name="targetNode"></param>
        private void SetSyncId(XmcdDiffNode sourceNode, XmcdDiffNode targetNode)
        {
            // Only the value of an existing id attribute is replaced, so each region div must
            // already carry one. Both sides share the counter value; for example, the first pair
            // becomes sync_id_0_source and sync_id_0_target.
            sourceNode.RegionNode.Attributes["id"].Value =
                string.Format("sync_id_{0}_source", _nextSyncId);

            targetNode.RegionNode.Attributes["id"].Value =
                string.Format("sync_id_{0}_target", _nextSyncId);

            _nextSyncId++;
        }

        private string GetRegionListEntry(int sourcePosition, int targetPosition, string diffType)
        {
            return string.Format("new Array({0},{1},'{2}'),", sourcePosition, targetPosition, diffType);
        }
    }
}
