/*
 * Contract between the window and the code that drives it. Events report the user's file choices,
 * display requests, initialization and progress-dialog closing. The methods show results, errors
 * and progress, and set titles and page content.
 */
using System.Globalization;

namespace VALBEZA.XmcdDiff
{
    /// <summary>
    /// Carries the path of the file the user picked.
    /// </summary>
    public delegate void DiffViewFileSelectedHandler(string path);

    interface IDiffView
    {

        event DiffViewFileSelectedHandler LeftFileSelected;

        event DiffViewFileSelectedHandler RightFileSelected;

        event NoArgsEventHandler RequestDisplayDiff;

        event NoArgsEventHandler DiffProgressDlgClosing;

        event NoArgsEventHandler Initialized;

        void OnDiffReady(bool ready);

        void DisplayError(string errorText);

        void DisplayDiff(string html);

        string LeftTitle
        {
            get;
            set;
        }

        string RightTitle
        {
            get;
            set;
        }

        string backgroundColorAsString
        {
            get;
        }

        CultureInfo UICulture
        {
            get;
        }

        void SetDivContents(string divName, string contents);

        void SetDivTooltipText(string divName, string text);

        void AdjustVericalSize();

        void ShowDiffProgress();

        void HideDiffProgress();
    }
}
