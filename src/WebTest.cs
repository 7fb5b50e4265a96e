/*
 * Runs two coded steps in order. The first registers a file upload dialog handler that answers
 * with Cancel. The second waits up to 5000 ms for that handler to act, and on timeout logs the
 * monitor's dialog count. The second step relies on the field set by the first.
 */
using System;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.Win32.Dialogs.Web;

namespace DialogDemo
{
    public class WebTest : BaseWebAiiTest
    {
        Pages _pages = null;
        public Pages Pages
        {
            get
            {
                // Created on first access with Manager.Current, then reused for the life of this
                // test instance.
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            }
        }

        FileUploadDialog dialog;

        [CodedStep("New Coded Step")]
        public void WebTest_CodedStep()
        {
            dialog = new FileUploadDialog(ActiveBrowser, String.Empty, DialogButton.CANCEL);
            Manager.DialogMonitor.AddDialog(dialog);
        }

        [CodedStep("New Coded Step")]
        public void WebTest_CodedStep1()
        {
            try
            {
                //This example is to demonstrate the web page which is expected to launch file upload dialog doesn't show up.
                dialog.WaitUntilHandled(5000);
            }
            catch (Exception)
            {
                // Counts the registered dialog handlers, not dialogs shown on screen, so a nonzero
                // value means the handler added earlier is still registered.
                Log.WriteLine(Manager.DialogMonitor.Dialogs.Count.ToString());
                if (Manager.DialogMonitor.Dialogs.Count > 0)
                {
                    Log.WriteLine("This Dialog doesn't show up!");
                }

            }
        }

    }
}
