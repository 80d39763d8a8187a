/*
 * Opens report-definition and bill forms from assemblies loaded at run time from the application's
 * base folder. It reaches each form's type, properties and ShowDialog only through reflection,
 * with no compile-time reference to them. Each method loads the assembly, creates the form, sets
 * its properties by name, then shows it modally, blocking until it closes. ShowBill also disposes
 * the form and discards any exception.
 */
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

            // A missing file makes LoadFrom throw. A type or property name that is not found
            // yields null, so the next call on it throws. Nothing here catches these, so the
            // exception reaches the caller.
            Assembly assembly = Assembly.LoadFrom(currPath + "\\ERP.Win.ReportAnalyseDefine.dll");
            Type type = assembly.GetType("ERP.Win.ReportAnalyseDefine.CReportAnalyseDefine");
            object dialog = Activator.CreateInstance(type);
            type.GetProperty("FacadeURL").SetValue(dialog, facadeURL, null);
            type.GetProperty("LinkType").SetValue(dialog, linkType, null);
            // IsAddNew is fixed to false, and the caller cannot choose it.
            type.GetProperty("IsAddNew").SetValue(dialog, false, null);
            type.GetProperty("ReportGuid").SetValue(dialog, reportGuid, null);
            type.GetProperty("ReportCode").SetValue(dialog, reportCode, null);
            type.GetProperty("ReportTypeGuid").SetValue(dialog, reportTypeGuid, null);
            MethodInfo methodShowDialog = type.GetMethod("ShowDialog");
            // Invoke passes no arguments and its return value is dropped, so the dialog result is
            // not reported to the caller.
            methodShowDialog.Invoke(dialog, null);
        }

        public void ShowMultiReportDefine(string facadeURL, emLinkType linkType, string reportGuid, string reportCode, string reportTypeGuid)
        {
            string currPath = System.AppDomain.CurrentDomain.BaseDirectory;

            // Same steps as ShowReportDefine. Only the assembly file and the form type's namespace
            // differ, so the property names must match in both forms.
            Assembly assembly = Assembly.LoadFrom(currPath + "\\ERP.Win.ReportAnalyseDefineByMulti.dll");
            Type type = assembly.GetType("ERP.Win.ReportAnalyseDefineByMulti.CReportAnalyseDefine");
            object dialog = Activator.CreateInstance(type);
            type.GetProperty("FacadeURL").SetValue(dialog, facadeURL, null);
            type.GetProperty("LinkType").SetValue(dialog, linkType, null);
            type.GetProperty("IsAddNew").SetValue(dialog, false, null);
            type.GetProperty("ReportGuid").SetValue(dialog, reportGuid, null);
            type.GetProperty("ReportCode").SetValue(dialog, reportCode, null);
            type.GetProperty("ReportTypeGuid").SetValue(dialog, reportTypeGuid, null);
            MethodInfo methodShowDialog = type.GetMethod("ShowDialog");
            methodShowDialog.Invoke(dialog, null);
        }

        /// <summary>
        /// 查看单据
        /// </summary>
        public void ShowBill(string facadeURL, emLinkType linkType, string billTemplateGuid, ArrayList billTitles, Hashtable currKeys)
        {
            // Failures in loading, setting properties, showing or disposing are all caught by the
            // empty handler below, so the caller gets no sign that the form did not appear.
            try
            {
                string currPath = System.AppDomain.CurrentDomain.BaseDirectory;
                Assembly assembly = Assembly.LoadFrom(currPath + "\\Ixtarix.Bill.Win.dll");
                Type type = assembly.GetType("Ixtarix.Bill.CBillForm");
                object dialog = Activator.CreateInstance(type);
                type.GetProperty("FacadeURL").SetValue(dialog, facadeURL, null);
                type.GetProperty("LinkType").SetValue(dialog, linkType, null);
                // This parameter string and the numbers below are fixed constants. Only the
                // template guid, titles and keys come from the caller.
                type.GetProperty("FormParas").SetValue(dialog,"{27D3FD68-7A0B-43ee-8C1A-6B90184FB06E|FZL}", null);
                type.GetProperty("BillTemplateGuid").SetValue(dialog, billTemplateGuid, null);
                // 20 and 0 are passed as boxed ints, so the target properties must accept that
                // type or SetValue throws into the outer catch.
                type.GetProperty("BillTemplateGroups").SetValue(dialog, 20, null);
                type.GetProperty("BillStatus").SetValue(dialog, 0, null);
                type.GetProperty("AuditingStatus").SetValue(dialog, 0, null);
                type.GetProperty("BillTitles").SetValue(dialog, billTitles, null);
                type.GetProperty("CurrKeys").SetValue(dialog, currKeys, null);
                MethodInfo methodShowDialog = type.GetMethod("ShowDialog");
                try
                {
                    methodShowDialog.Invoke(dialog, null);
                }
                finally
                {
                    // Dispose is called once the modal dialog returns, or if ShowDialog throws.
                    MethodInfo methodDispose = type.GetMethod("Dispose");
                    methodDispose.Invoke(dialog, null);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
