/*
 * Checks the DialogDemo web test by writing HTML to a temp file, navigating the active browser to
 * it and capturing console output. Run builds a fresh Manager, optionally performs the first coded
 * step, clicks the upload input only when the page map finds it, runs the second step and returns
 * what was printed. The facts compare that output for a page with the input, a page without it and
 * a run that skips the first step, and check that the page map follows whichever page the active
 * browser holds.
 */
using System;
using System.IO;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using DialogDemo;
using Xunit;

public class WebTestTests
{
    const string Input = "<input type=\"file\" id=\"j_id353:upload:file\">";

    static void Open(Manager manager, string html)
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, html);
        manager.LaunchNewBrowser().NavigateTo(path);
    }

    static string Run(string html, bool register)
    {
        Open(new Manager(), html);
        var output = new StringWriter();
        // Console.SetOut replaces the process-wide writer, so anything printed through Console,
        // including the Log, lands in this writer.
        Console.SetOut(output);
        var test = new WebTest();
        if (register) test.WebTest_CodedStep();
        test.Pages.RichFacesOpenSourceRich.JId353UploadFileFile?.Click();
        test.WebTest_CodedStep1();
        return output.ToString();
    }

    [Fact]
    public void PageMapFollowsActiveBrowserAndMatchesIdAndTag()
    {
        var manager = new Manager();
        var pages = new Pages(manager);
        Open(manager, "<div id=\"j_id353:upload:file\">" + Input);
        var expression = pages.RichFacesOpenSourceRich.Expressions.JId353UploadFileFile;
        Assert.Equal("j_id353:upload:file", pages.RichFacesOpenSourceRich.JId353UploadFileFile.ID);
        Assert.NotNull(manager.ActiveBrowser.Find.ByExpression<HtmlInputFile>(expression));
        Open(manager, "<div id=\"j_id353:upload:file\">");
        Assert.Null(pages.RichFacesOpenSourceRich.JId353UploadFileFile);
        Assert.Null(manager.ActiveBrowser.Find.ByExpression<HtmlInputFile>(expression));
    }

    [Fact]
    public void CancelledDialogThatShowedLogsNothing()
    {
        Assert.Equal("", Run(Input, true));
    }

    [Fact]
    public void DialogThatNeverShowedIsReported()
    {
        Assert.Equal("1\nThis Dialog doesn't show up!\n", Run("<p>", true));
    }

    [Fact]
    public void StepTwoAloneLogsZeroOnly()
    {
        Assert.Equal("0\n", Run(Input, false));
    }
}
