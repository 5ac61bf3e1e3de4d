/*
 * Contract for the comparison model: set both paths and the image cache, call Compare, then read
 * the rendered markup, the region list and the raw diff results.
 */
using VALBEZA.XmcdDiff.DiffEngine;

namespace VALBEZA.XmcdDiff
{
    interface IDiffModel
    {

        #region Properties

        string LeftFilePath
        {
            get;
            set;
        }

        string RightFilePath
        {
            get;
            set;
        }

        IImageCache ImageCache
        {
            set;
        }

        string RegionListArray
        {
            get;
        }

        string SourceXhtml
        {
            get;
        }

        string TargetXhtml
        {
            get;
        }

        XmcdDiffResults DiffResults
        {
            get;
        }

        #endregion

        #region Methods

        void Compare();

        #endregion

    }
}
