// The calling program's part: opens both report designers, then a bill, each when the one before is closed.
using System.Collections;
using Ixtarix.RCP.NET;
using ReportWraper;

static class Program
{
    static void Main()
    {
        Report report = new Report();
        report.ShowReportDefine("http://localhost/facade", emLinkType.Http, "{5F1C2A7E-0B3D-4E8A-9C61-2D7F4B8E1A30}", "R001", "{A4E2C9B1-7D35-4F60-8B2E-93C1D5F7A046}");
        report.ShowMultiReportDefine("http://localhost/facade", emLinkType.Http, "{C83B1F5D-2E47-4A9C-B6D0-71E8F3A2C594}", "M001", "{A4E2C9B1-7D35-4F60-8B2E-93C1D5F7A046}");
        Hashtable currKeys = new Hashtable();
        currKeys["BillGuid"] = "{0D9E6B3A-4C18-4F72-A5E9-B2C7D1F8E364}";
        currKeys["BillCode"] = "SO-0001";
        report.ShowBill("http://localhost/facade", emLinkType.Http, "{7B4D2E9F-1A6C-4B83-9E05-C3F8A1D6B279}", new ArrayList { "Sales order", "Lines" }, currKeys);
    }
}
