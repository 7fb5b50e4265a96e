// Stand-in for the ArtOfTest.WebAii framework, with only what src/ uses. Its browser is a plain stand-in: no real browser, no Win32, no network.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Win32.Dialogs;

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public static Manager Current { get; private set; }
        public Manager() { Current = this; }
        public Browser ActiveBrowser { get; private set; }
        public DialogMonitor DialogMonitor { get; } = new DialogMonitor();
        public Browser LaunchNewBrowser() { return ActiveBrowser = new Browser(this); }
    }

    public class Browser
    {
        internal Manager Manager;
        internal string Html = "";
        public Browser(Manager manager) { Manager = manager; Find = new Find(this); }
        public Find Find { get; }
        /// <summary>
        /// Reads the argument as a local file path into Html, whereas the real Browser.NavigateTo
        /// loads the URL in a live browser.
        /// </summary>
        public void NavigateTo(string url) { Html = System.IO.File.ReadAllText(url); }
    }

    public class HtmlFindExpression
    {
        internal string[] Clauses;
        public HtmlFindExpression(string[] clauses) { Clauses = clauses; }
    }

    public class Find
    {
        private Browser _browser;
        public Find(Browser browser) { _browser = browser; }

        public T ByExpression<T>(HtmlFindExpression expression)
        {
            var clauses = Array.ConvertAll(expression.Clauses, c => c.Split('=', 2));
            foreach (Match tag in Regex.Matches(_browser.Html, @"<(\w+)([^>]*)>"))
            {
                var attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { ["tagname"] = tag.Groups[1].Value.ToLowerInvariant() };
                foreach (Match a in Regex.Matches(tag.Groups[2].Value, @"([\w:-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]*))"))
                    attributes[a.Groups[1].Value] = a.Groups[2].Value + a.Groups[3].Value + a.Groups[4].Value;
                if (Array.TrueForAll(clauses, c => attributes.TryGetValue(c[0], out var v) && v == c[1]))
                    return (T)Activator.CreateInstance(typeof(T), _browser, attributes.GetValueOrDefault("id"));
            }
            return default(T);
        }
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    public class HtmlPage
    {
        private Find _find;
        public HtmlPage(string url, Find find) { _find = find; }
        protected T Get<T>(string[] clauses) { return _find.ByExpression<T>(new HtmlFindExpression(clauses)); }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlInputFile
    {
        private Browser _browser;
        public HtmlInputFile(Browser browser, string id) { _browser = browser; ID = id; }
        public string ID { get; }
        /// <summary>
        /// Only sets Handled on each FileUploadDialog registered for this browser and touches no
        /// page, whereas the real Click clicks the element in the browser.
        /// </summary>
        public void Click() { _browser.Manager.DialogMonitor.Open(_browser); }
    }
}

namespace ArtOfTest.WebAii.Win32.Dialogs
{
    public enum DialogButton { CANCEL }

    public class FileUploadDialog
    {
        internal Browser Browser;
        internal System.Threading.ManualResetEventSlim Handled = new System.Threading.ManualResetEventSlim();
        /// <summary>
        /// filePath and button are ignored here, whereas the real dialog handler enters the path
        /// and presses the given button.
        /// </summary>
        public FileUploadDialog(Browser browser, string filePath, DialogButton button) { Browser = browser; }
        public void WaitUntilHandled(int milliseconds) { if (!Handled.Wait(milliseconds)) throw new TimeoutException(); }
    }

    public class DialogMonitor
    {
        public List<FileUploadDialog> Dialogs { get; } = new List<FileUploadDialog>();
        public void AddDialog(FileUploadDialog dialog) { Dialogs.Add(dialog); }
        internal void Open(Browser browser) { Dialogs.FindAll(d => d.Browser == browser).ForEach(d => d.Handled.Set()); }
    }

    namespace Web { }
}

namespace ArtOfTest.WebAii.Design
{
    public class BaseWebAiiTest
    {
        public Manager Manager { get { return Manager.Current; } }
        public Browser ActiveBrowser { get { return Manager.ActiveBrowser; } }
        public Log Log { get; } = new Log();
    }

    public class Log
    {
        public void WriteLine(string text) { Console.WriteLine(text); }
    }

    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description) { }
    }

    namespace Execution { }
}
