using System;
using System.Globalization;

namespace VALBEZA.XmcdDiff.Test
{
    class MockDiffView : IDiffView
    {
        private string _rightTitle;
        private string _leftTitle;
        private CultureInfo _uiCulture;

        public event VALBEZA.XmcdDiff.DiffViewFileSelectedHandler LeftFileSelected;
        public event VALBEZA.XmcdDiff.DiffViewFileSelectedHandler RightFileSelected;
        public event VALBEZA.XmcdDiff.NoArgsEventHandler RequestDisplayDiff;
        public event VALBEZA.XmcdDiff.NoArgsEventHandler DiffProgressDlgClosing;
        public event VALBEZA.XmcdDiff.NoArgsEventHandler Initialized;

        /// <summary>
        /// Text of the most recent DisplayError call, or null until one happens.
        /// </summary>
        public string _errorText;

        public void OnDiffReady(bool readyToDiff) 
        {
        }

        public void DisplayError(string errorText)
        {
            _errorText = errorText;
        }

        public void DisplayDiff(string html)
        {
        }

        public string LeftTitle
        {
            get { return _leftTitle; }
            set { _leftTitle = value; }
        }

        public string RightTitle
        {
            get { return _rightTitle; }
            set { _rightTitle = value; }
        }

        public CultureInfo UICulture
        {
            // Nothing assigns _uiCulture, so this reads null.
            get { return _uiCulture; }
        }

        public void SetDivContents(string divName, string contents)
        {
        }

        public void ShowDiffProgress()
        {
        }

        public void HideDiffProgress()
        {
        }

        public void FireLeftFileSelected(string path)
        {
            // Raising only when a handler is attached avoids a NullReferenceException when nothing
            // has subscribed.
            if (LeftFileSelected != null)
                LeftFileSelected(path);
        }

        public void FireRightFileSelected(string path)
        {
            if (RightFileSelected != null)
                RightFileSelected(path);
        }

        /// <summary>
        /// Lets a test request the diff display the way a user action would.
        /// </summary>
        public void FireDisplayDiff()
        {
            if (RequestDisplayDiff != null)
                RequestDisplayDiff();
        }

        #region IDiffView Members

        public void SetDivTooltipText(string divName, string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IDiffView Members


        public string backgroundColorAsString
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public void AdjustVericalSize()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
