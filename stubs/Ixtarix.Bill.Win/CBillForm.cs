// Stand-in for the ERP's bill form, which is not here: ShowDialog shows a plain modal form
// captioned with the bill template's GUID and the bill titles; Dispose disposes it.
using System.Collections;
using System.Windows.Forms;
using Ixtarix.RCP.NET;

namespace Ixtarix.Bill
{
    public class CBillForm
    {
        private Form form = new Form { Width = 720 };

        public string FacadeURL { get; set; }
        public emLinkType LinkType { get; set; }
        public string FormParas { get; set; }
        public string BillTemplateGuid { get; set; }
        public int BillTemplateGroups { get; set; }
        public int BillStatus { get; set; }
        public int AuditingStatus { get; set; }
        public ArrayList BillTitles { get; set; }
        public Hashtable CurrKeys { get; set; }

        public void ShowDialog()
        {
            form.Text = "Bill " + BillTemplateGuid + ": " + string.Join(", ", BillTitles.ToArray());
            form.ShowDialog();
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
