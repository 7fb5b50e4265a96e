/*
 * Builds page objects for a file upload demo page, tied to the manager passed in at construction.
 * Each read of RichFacesOpenSourceRich creates a new page object that uses the Find of whichever
 * browser is active at that moment. The page offers the file input in two forms: as a located
 * control and as a reusable find expression, both built from the same id and tag name criteria.
 */
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.WebAii.Win32.Dialogs.Web;


namespace DialogDemo
{
    public class Pages
    {
        private ArtOfTest.WebAii.Core.Manager _manager;
        public Pages(ArtOfTest.WebAii.Core.Manager manager)
        {
            _manager = manager;
        }

        public RichFacesOpenSourceRichPage RichFacesOpenSourceRich
        {
            get
            {
                // The URL is fixed here; only the finder changes with the active browser.
                return new RichFacesOpenSourceRichPage("http://livedemo.exadel.com/richfaces-demo/richfaces/fileUpload.jsf",
                  _manager.ActiveBrowser.Find);
            }
        }

        public class RichFacesOpenSourceRichPage : ArtOfTest.WebAii.TestTemplates.HtmlPage
        {
            public RichFacesOpenSourceRichPage(string url,ArtOfTest.WebAii.Core.Find find)
                : base(url, find)
            {

            }

            public ExpressionDefinitions Expressions
            {
                get {
                    // Returns a fresh instance on each read, so callers can't share or alter one
                    // set of expressions.
                    return new ExpressionDefinitions();                    
                }
            }

            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputFile JId353UploadFileFile
            {
                get
                {
                    // An element matches only when both the id and the tag name fit; these strings
                    // are repeated in ExpressionDefinitions, so a change must be made in both
                    // places.
                    return Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputFile>(new string[] { "id=j_id353:upload:file", "tagname=input" });
                }
            }

            public class ExpressionDefinitions
            {
                public ArtOfTest.WebAii.Core.HtmlFindExpression JId353UploadFileFile = new ArtOfTest.WebAii.Core.HtmlFindExpression(new string[] {"id=j_id353:upload:file", "tagname=input"});

            }
        }


    }
}
