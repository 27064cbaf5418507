/*
 * Supplies A5Receipt reports to the Crystal Reports caching layer. CreateReport builds a new
 * report on each call and passes this component's Site to it. The properties mark the report as
 * cacheable, with the default timeout and no shared database logon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace salesperson
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedA5Receipt : Component, ICachedReport
	{
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// The value is ignored, so the getter always returns true; the other two setters
			// behave the same way.
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			A5Receipt a5Receipt = new A5Receipt();
			a5Receipt.Site = Site;
			return a5Receipt;
		}

		/// <summary>
		/// Returns null for every request; no request-specific key is built.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string result = null;
			return result;
		}
	}
}
