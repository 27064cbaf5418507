/*
 * Typed wrapper over the weigh_bill.rpt report layout. The overrides name the layout, and the
 * properties give named access to five sections and sixteen parameter fields. Every accessor looks
 * its item up by position on each call, so the names hold only while the .rpt keeps its sections
 * and parameters in this order. Cachedweigh_bill.CreateReport builds instances of this class, and
 * weigh_bill_code exposes the same sixteen parameter names at the same indexes.
 */
namespace salesperson
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    /// <summary>
    /// ReportClass is a ReportDocument, so the casts below are upcasts that only reach the base
    /// type's ReportDefinition and DataDefinition.
    /// </summary>
    public class weigh_bill : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public weigh_bill()
        {
        }
        
        public override string ResourceName
        {
            // Short file name of the layout. The setter drops any assigned value, so the name
            // cannot be changed at run time.
            get { return "weigh_bill.rpt"; }
            set { }
        }


        public override bool NewGenerator
        {
            // Fixed at true, and the setter ignores assignments, like the other overrides here.
            get { return true; }
            set { }
        }

        public override string FullResourceName
        { 
            // ResourceName prefixed with the namespace salesperson. The setter ignores
            // assignments, so this name is also fixed.
            get { return "salesperson.weigh_bill.rpt"; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Sections are fetched by index on each read, and nothing is cached. Section1 is the
            // first section in report order, at index 0.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            // Each SectionN property reads index N - 1, so Section3 is index 2.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Last of the five section accessors. A section added to the .rpt has no property here
            // until one reads index 5.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_company_name
        { 
            // Parameter index 0. The property name is never checked against the report's parameter
            // name, so only the order ties the two together.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_company_address
        { 
            // Index 1. If parameters are reordered in the .rpt, this property returns whichever
            // field now sits at this index.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_telephones
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_fax
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_amount_paid
        { 
            // Index 4. A value set through the returned IParameterField goes to this position,
            // whatever the property is called.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_grand_cost
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_received_by
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_payment_for
        { 
            // Index 7. The parameter properties follow one another without gaps, each one index
            // above the last.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_invoice_no
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_payment_date
        { 
            // Index 9, read fresh from DataDefinition on every access like the others.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[9]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_paid_by
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[10]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_customer_name
        { 
            // Index 11 of the sixteen parameters.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[11]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_email_address
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[12]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_agent_name
        { 
            // Index 13. Adding a parameter to the .rpt anywhere but the end shifts this and every
            // later property.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[13]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_supervisor
        { 
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[14]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.Shared.IParameterField Parameter_location
        { 
            // Index 15, the last parameter. Indexes 0 through 15 are each covered once.
            get { return ((global::CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).DataDefinition.ParameterFields[15]; }
        }
    }
}
