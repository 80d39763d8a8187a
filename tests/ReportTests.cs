/*
 * Checks, with xUnit, that three of Report's methods open the expected modal dialog, judged by its
 * caption. Each test hands its call to CaptionOf, whose timer captures and closes the first open
 * form so the blocking call can return. The bill test also runs from the temp directory and puts
 * back the previous one afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Ixtarix.RCP.NET;
using ReportWraper;
using Xunit;

public class ReportTests
{
    // Runs show, which blocks in a modal dialog; a timer reads the dialog's caption and closes it.
    private static string CaptionOf(Action show)
    {
        string caption = null;
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                // Ticks that come before the dialog appears find no open form and wait for the
                // next tick.
                if (Application.OpenForms.Count > 0)
                {
                    caption = Application.OpenForms[0].Text;
                    Application.OpenForms[0].Close();
                }
            };
            // Started before show, since show blocks until the dialog closes.
            timer.Start();
            show();
        }
        // Stays null if no form was ever seen, which fails the assertion.
        return caption;
    }

    [Fact]
    public void ShowReportDefineOpensTheDesignerOnTheReport()
    {
        string caption = CaptionOf(() => new Report().ShowReportDefine("http://localhost/", emLinkType.Http, "{R-GUID}", "R001", "{TYPE}"));
        Assert.Equal("Report designer: R001 {R-GUID}", caption);
    }

    [Fact]
    public void ShowMultiReportDefineOpensTheMultiSourceDesignerOnTheReport()
    {
        string caption = CaptionOf(() => new Report().ShowMultiReportDefine("http://localhost/", emLinkType.Http, "{M-GUID}", "M001", "{TYPE}"));
        Assert.Equal("Multi-source report designer: M001 {M-GUID}", caption);
    }

    [Fact]
    public void ShowBillOpensTheBillFromAnotherWorkingDirectory()
    {
        string before = Environment.CurrentDirectory;
        Environment.CurrentDirectory = Path.GetTempPath();
        try
        {
            string caption = CaptionOf(() => new Report().ShowBill("http://localhost/", emLinkType.Http, "{B-GUID}", new ArrayList { "Order", "Lines" }, new Hashtable { { "Id", 1 } }));
            Assert.Equal("Bill {B-GUID}: Order, Lines", caption);
        }
        finally
        {
            // Restored in finally so a failed assertion does not leave later code in the temp
            // directory.
            Environment.CurrentDirectory = before;
        }
    }
}
