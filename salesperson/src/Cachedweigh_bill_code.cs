/*
 * Same caching wrapper as Cachedweigh_bill, except that CreateReport builds weigh_bill_code
 * reports, the type that weigh_bill_frm shows in its viewer. Caching is always on, database logon
 * info is never shared and the timeout is the library default constant. The setters ignore
 * whatever value they are given.
 */
namespace salesperson
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedweigh_bill_code : Component, ICachedReport
    {
        public Cachedweigh_bill_code()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // A new report is built on every call, and nothing is kept in this component between
            // calls.
            weigh_bill_code report = new weigh_bill_code();
            report.Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No custom key is returned for any request.
            string key = null;
            return key;
        }
    }
}
