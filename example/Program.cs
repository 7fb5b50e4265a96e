// Opens the HTML file named by the first argument, then runs both coded steps around clicking the
// upload field, printing its id.
var manager = new ArtOfTest.WebAii.Core.Manager();
manager.LaunchNewBrowser();
manager.ActiveBrowser.NavigateTo(args[0]);
var test = new DialogDemo.WebTest();
test.WebTest_CodedStep();
var upload = test.Pages.RichFacesOpenSourceRich.JId353UploadFileFile;
if (upload != null)
{
    upload.Click();
    System.Console.WriteLine(upload.ID);
}
else
{
    System.Console.WriteLine("The page has no upload field.");
}
test.WebTest_CodedStep1();
