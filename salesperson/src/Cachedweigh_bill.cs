/*
 * Hands Crystal Reports' report caching a new weigh_bill on each CreateReport call, through the
 * ICachedReport contract. Its cache settings are fixed: each getter returns a constant and each
 * setter discards its value, so assigning them changes nothing.
 */
namespace salesperson
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedweigh_bill : Component, ICachedReport
    {
        public Cachedweigh_bill()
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
            weigh_bill report = new weigh_bill();
            // The new report takes this component's Site, so it sits in the same container as the
            // component that built it.
            report.Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null means no customized key is supplied for the request.
            string key = null;
            return key;
        }
    }
}
