/*
 * Wraps the A4 receipt layout, embedded as a Crystal Reports resource, so callers reach its
 * sections and parameter fields through named properties. A4Receipt maps each property onto a
 * fixed position in the report's section and parameter collections, so those positions must stay
 * in line with the order defined inside the .rpt. CachedA4Receipt is the factory the report cache
 * uses to create new A4Receipt instances, and it passes its own Site along to each one.
 */
namespace salesperson
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    /// <summary>
    /// Compared with the proforma report, this one adds tax summary and extra footer sections and
    /// four more parameters; its properties keep no state and read through to the base report's
    /// definitions.
    /// </summary>
    public class A4Receipt : ReportClass
    {
        public A4Receipt()
        {
        }

        /// <summary>
        /// Short resource name; the empty setter means assignments are ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "A4Receipt.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at true; the setter discards any value.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Equals the namespace prefix followed by ResourceName; change both together if the layout
        /// file is renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "salesperson.A4Receipt.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Sections resolve by position: Section1 to Section4 are indexes 0 to 3.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// TaxSummarySection and ReportFooterSection1 sit at indexes 4 and 5, which pushes Section5
        /// to index 6, whereas Section5 is index 4 in the proforma report. The names do not follow
        /// the positions, so check indexes rather than names when matching properties to the
        /// layout.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section TaxSummarySection
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Parameters are positional, from company_name at index 0 to payment_type at index 17,
        /// eighteen in all; indexes 0 to 3, 5 to 9 and 11 to 13 carry the same names as in the
        /// proforma report.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_company_name
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_company_address
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_telephones
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_fax
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Index 4 is the customer's telephone here, where the proforma report has amount_paid; a
        /// value written by index for one report lands in a different field in the other.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_customer_telephone_no
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_grand_cost
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_received_by
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_payment_for
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_invoice_no
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_payment_date
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }

        /// <summary>
        /// Index 10 holds customer_mobile_no, the slot proforma uses for paid_by.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_customer_mobile_no
        {
            get
            {
                return base.DataDefinition.ParameterFields[10];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_customer_name
        {
            get
            {
                return base.DataDefinition.ParameterFields[11];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_email_address
        {
            get
            {
                return base.DataDefinition.ParameterFields[12];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_agent_name
        {
            get
            {
                return base.DataDefinition.ParameterFields[13];
            }
        }

        /// <summary>
        /// Indexes 14 to 17 are exposed only by this class; proforma has no property beyond index
        /// 13.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_supervisor
        {
            get
            {
                return base.DataDefinition.ParameterFields[14];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_location
        {
            get
            {
                return base.DataDefinition.ParameterFields[15];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_current_address
        {
            get
            {
                return base.DataDefinition.ParameterFields[16];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_payment_type
        {
            get
            {
                return base.DataDefinition.ParameterFields[17];
            }
        }
    }

    /// <summary>
    /// Cache factory for the receipt, matching Cachedproforma member for member apart from the
    /// report type it builds; its setters store nothing.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedA4Receipt : Component, ICachedReport
    {
        public CachedA4Receipt()
        {
        }

        /// <summary>
        /// Returns true whatever is assigned, marking this report as cacheable to the engine.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at false; assignments are discarded.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// The library's default timeout constant; it cannot be overridden through the setter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Creates a new A4Receipt on every call and carries over this component's Site; nothing
        /// here keeps a reference to the returned document.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            A4Receipt A4Receipt = new A4Receipt();
            A4Receipt.Site = this.Site;
            return A4Receipt;
        }

        /// <summary>
        /// Returning null supplies no custom key, so cache keying is left to the engine.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
