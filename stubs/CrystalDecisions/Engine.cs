// Stand-in for the Crystal Reports runtime (a renderer, not rebuilt). It keeps what the program
// hands a report (its data source and parameter values) and shows or prints them as plain text
// and grids. Only the members that the program calls are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;

namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
        string Name { get; }
        object CurrentValue { get; }
    }

    public class ExportOptions
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    public class RequestContext
    {
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    public class Section
    {
        public int Index { get; }
        public Section(int index) { Index = index; }
    }

    public class ParameterField : IParameterField
    {
        public string Name { get; internal set; }
        public object CurrentValue { get; internal set; }
    }

    /// <summary>Parameters in the order they were first set; an index past the end is added empty.</summary>
    public class ParameterFieldDefinitions
    {
        internal readonly List<ParameterField> items = new List<ParameterField>();

        /// <summary>
        /// An index past the end adds empty parameters named Parameter0, Parameter1, and so on in
        /// this stub, whereas Crystal Reports holds only the parameters the report defines.
        /// </summary>
        public IParameterField this[int index]
        {
            get
            {
                while (items.Count <= index) items.Add(new ParameterField { Name = "Parameter" + items.Count });
                return items[index];
            }
        }

        public int Count { get { return items.Count; } }

        internal ParameterField Find(string name)
        {
            ParameterField f = items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (f == null) { f = new ParameterField { Name = name }; items.Add(f); }
            return f;
        }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    public class Sections
    {
        readonly List<Section> items = new List<Section>();
        public Section this[int index]
        {
            get
            {
                while (items.Count <= index) items.Add(new Section(items.Count));
                return items[index];
            }
        }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class ReportDocument : Component
    {
        /// <summary>Folder that PrintToPrinter writes to (the README names it).</summary>
        public static string PrintFolder = Environment.GetEnvironmentVariable("SALESPERSON_PRINT_DIR")
            ?? Path.Combine(Path.GetTempPath(), "salesperson-prints");

        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public object DataSource { get; private set; }

        public virtual string ResourceName { get { return GetType().Name + ".rpt"; } set { } }
        public virtual string FullResourceName { get { return GetType().FullName + ".rpt"; } set { } }
        public virtual bool NewGenerator { get { return true; } set { } }

        public void SetDataSource(object dataSource)
        {
            DataSource = dataSource;
        }

        public void SetParameterValue(string name, object value)
        {
            // A name the report does not have adds a new parameter in this stub, whereas Crystal
            // Reports throws when no parameter of that name exists.
            DataDefinition.ParameterFields.Find(name).CurrentValue = value;
        }

        public IEnumerable<IParameterField> Parameters
        {
            get { return DataDefinition.ParameterFields.items; }
        }

        /// <summary>The tables of the data source (a DataSet's tables, or one DataTable).</summary>
        public IEnumerable<DataTable> Tables
        {
            get
            {
                if (DataSource is DataSet ds) foreach (DataTable t in ds.Tables) yield return t;
                else if (DataSource is DataTable dt) yield return dt;
            }
        }

        /// <summary>The report as plain text: its name, its parameters, then its rows.</summary>
        public string ToText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Report: " + ResourceName);
            foreach (IParameterField p in Parameters) sb.AppendLine(p.Name + ": " + p.CurrentValue);
            foreach (DataTable t in Tables)
            {
                sb.AppendLine();
                sb.AppendLine("[" + t.TableName + "]");
                List<string> cols = new List<string>();
                foreach (DataColumn c in t.Columns) cols.Add(c.ColumnName);
                sb.AppendLine(string.Join("\t", cols));
                foreach (DataRow r in t.Rows) sb.AppendLine(string.Join("\t", r.ItemArray));
            }
            return sb.ToString();
        }

        /// <summary>A printer is a device: the page goes to a text file in PrintFolder.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            // Nothing reaches a printer in this stub, unlike Crystal Reports. The collated flag
            // and the page range are ignored, and the whole text is written nCopies times (at
            // least once) to a new file in PrintFolder.
            Directory.CreateDirectory(PrintFolder);
            string file = Path.Combine(PrintFolder, GetType().Name + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Math.Max(1, nCopies); i++) sb.Append(ToText());
            File.WriteAllText(file, sb.ToString());
        }
    }

    public class ReportClass : ReportDocument
    {
    }
}
