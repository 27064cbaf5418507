/*
 * Wraps a Crystal Reports layout that is embedded as a resource, so calling code can load it as a
 * typed report and reach its sections and parameter fields by name rather than by position. The
 * proforma class names the embedded layout and maps each named property onto a fixed index in the
 * report's section and parameter collections, so those indexes must match the order inside the
 * .rpt. Cachedproforma is the factory the report cache uses to build fresh proforma instances,
 * copying its own component Site onto each one.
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
    /// Typed wrapper over the embedded layout; its properties keep no state of their own and read
    /// straight through to the base report's definitions.
    /// </summary>
    public class proforma : ReportClass
    {
        public proforma()
        {
        }

        /// <summary>
        /// Short name of the layout resource; the setter is empty, so assigning a value has no
        /// effect and the getter still returns this name.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "proforma.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed at true; the empty setter discards any assigned value.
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
        /// Equals the namespace prefix followed by ResourceName; the two must be changed together
        /// if the .rpt is renamed or moved to another namespace.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "salesperson.proforma.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Sections are looked up by position, so Section1 through Section5 map to indexes 0
        /// through 4; reordering or removing sections in the layout changes which section each
        /// property returns.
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Parameters are positional too, from company_name at index 0 to agent_name at index 13,
        /// fourteen in all. The property name is never checked against the field's own name, so
        /// adding or reordering a parameter in the layout quietly shifts what each property
        /// returns.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_company_name
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
        /// Index 4 is amount_paid here, while the A4 receipt puts customer_telephone_no at the same
        /// index, so code that fills parameters by index cannot be shared between the two reports.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_amount_paid
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_grand_cost
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_received_by
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_payment_date
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }

        /// <summary>
        /// Index 10 is paid_by in this layout; the receipt layout uses index 10 for
        /// customer_mobile_no.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_paid_by
        {
            get
            {
                return base.DataDefinition.ParameterFields[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_customer_name
        {
            get
            {
                return base.DataDefinition.ParameterFields[11];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
    }

    /// <summary>
    /// Cache-facing factory for the proforma report; none of its setters store anything, so its
    /// cache settings are fixed by the getters below.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class Cachedproforma : Component, ICachedReport
    {
        public Cachedproforma()
        {
        }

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
        /// Fixed at false whatever is assigned.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
        /// Uses the library's default timeout constant rather than a value chosen here.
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
        /// Builds a new proforma on each call instead of reusing one, and passes on this
        /// component's Site; nothing here keeps a reference to the returned report.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            proforma proforma = new proforma();
            proforma.Site = this.Site;
            return proforma;
        }

        /// <summary>
        /// Returning null supplies no custom key, leaving cache keying to the engine.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            return null;
        }
    }
}
