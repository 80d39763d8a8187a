// Stand-in for the ERP's report designers, which are not here. Built twice: as
// ERP.Win.ReportAnalyseDefine, and with MULTI as the multi-source ERP.Win.ReportAnalyseDefineByMulti.
// ShowDialog shows a plain modal form captioned with the designer and the report it was asked to open.
using System.Windows.Forms;
using Ixtarix.RCP.NET;

#if MULTI
namespace ERP.Win.ReportAnalyseDefineByMulti
#else
namespace ERP.Win.ReportAnalyseDefine
#endif
{
    public class CReportAnalyseDefine
    {
        public string FacadeURL { get; set; }
        public emLinkType LinkType { get; set; }
        public bool IsAddNew { get; set; }
        public string ReportGuid { get; set; }
        public string ReportCode { get; set; }
        public string ReportTypeGuid { get; set; }

        public void ShowDialog()
        {
#if MULTI
            string designer = "Multi-source report designer";
#else
            string designer = "Report designer";
#endif
            using (Form form = new Form { Width = 720 })
            {
                form.Text = designer + ": " + ReportCode + " " + ReportGuid;
                form.ShowDialog();
            }
        }
    }
}
