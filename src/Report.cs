using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using Ixtarix.RCP.NET;

namespace ReportWraper
{
    public class Report
    {
        public void ShowReportDefine(string facadeURL, emLinkType linkType, string reportGuid, string reportCode, string reportTypeGuid)
        {
            string currPath = System.AppDomain.CurrentDomain.BaseDirectory;

            Assembly abc = Assembly.LoadFrom(currPath + "\\ERP.Win.ReportAnalyseDefine.dll");
            Type at = abc.GetType("ERP.Win.ReportAnalyseDefine.CReportAnalyseDefine");
            object t = Activator.CreateInstance(at);
            at.GetProperty("FacadeURL").SetValue(t, facadeURL, null);
            at.GetProperty("LinkType").SetValue(t, linkType, null);
            // IsAddNew is set to false so the designer opens the existing report identified by the
            // GUID and code below instead of starting a new one.
            at.GetProperty("IsAddNew").SetValue(t, false, null);
            at.GetProperty("ReportGuid").SetValue(t, reportGuid, null);
            at.GetProperty("ReportCode").SetValue(t, reportCode, null);
            at.GetProperty("ReportTypeGuid").SetValue(t, reportTypeGuid, null);
            MethodInfo methodShowDialog = at.GetMethod("ShowDialog");
            // ShowDialog blocks until the designer closes; Invoke wraps exceptions thrown inside
            // it in TargetInvocationException.
            methodShowDialog.Invoke(t, null);
        }

        /// <summary>
        /// Same steps as ShowReportDefine, but loads the multi-source designer assembly, whose
        /// class has the same name in a different namespace.
        /// </summary>
        public void ShowMultiReportDefine(string facadeURL, emLinkType linkType, string reportGuid, string reportCode, string reportTypeGuid)
        {
            string currPath = System.AppDomain.CurrentDomain.BaseDirectory;

            Assembly abc = Assembly.LoadFrom(currPath + "\\ERP.Win.ReportAnalyseDefineByMulti.dll");
            Type at = abc.GetType("ERP.Win.ReportAnalyseDefineByMulti.CReportAnalyseDefine");
            object t = Activator.CreateInstance(at);
            at.GetProperty("FacadeURL").SetValue(t, facadeURL, null);
            at.GetProperty("LinkType").SetValue(t, linkType, null);
            at.GetProperty("IsAddNew").SetValue(t, false, null);
            at.GetProperty("ReportGuid").SetValue(t, reportGuid, null);
            at.GetProperty("ReportCode").SetValue(t, reportCode, null);
            at.GetProperty("ReportTypeGuid").SetValue(t, reportTypeGuid, null);
            MethodInfo methodShowDialog = at.GetMethod("ShowDialog");
            methodShowDialog.Invoke(t, null);
        }

        /// <summary>
        /// 查看单据
        /// </summary>
        public void ShowBill(string facadeURL, emLinkType linkType, string billTemplateGuid, ArrayList billTitles, Hashtable currKeys)
        {
            // Any failure here, whether loading, a missing type or property, or an exception
            // thrown from the form, is caught and discarded, so the caller never learns that the
            // document was not shown.
            try
            {
                string currPath = System.AppDomain.CurrentDomain.BaseDirectory;
                Assembly abc = Assembly.LoadFrom(currPath + "\\Ixtarix.Bill.Win.dll");
                Type at = abc.GetType("Ixtarix.Bill.CBillForm");
                object t = Activator.CreateInstance(at);
                at.GetProperty("FacadeURL").SetValue(t, facadeURL, null);
                at.GetProperty("LinkType").SetValue(t, linkType, null);
                at.GetProperty("FormParas").SetValue(t,"{27D3FD68-7A0B-43ee-8C1A-6B90184FB06E|FZL}", null);
                at.GetProperty("BillTemplateGuid").SetValue(t, billTemplateGuid, null);
                at.GetProperty("BillTemplateGroups").SetValue(t, 20, null);
                at.GetProperty("BillStatus").SetValue(t, 0, null);
                at.GetProperty("AuditingStatus").SetValue(t, 0, null);
                at.GetProperty("BillTitles").SetValue(t, billTitles, null);
                at.GetProperty("CurrKeys").SetValue(t, currKeys, null);
                MethodInfo methodShowDialog = at.GetMethod("ShowDialog");
                try
                {
                    methodShowDialog.Invoke(t, null);
                }
                finally
                {
                    // Dispose is called once the modal dialog returns, or if ShowDialog throws.
                    MethodInfo methodDispose = at.GetMethod("Dispose");
                    methodDispose.Invoke(t, null);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
