// Stand-in for the SAP Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine.dll and the
// CrystalReportViewer of CrystalDecisions.Windows.Forms.dll), a report renderer that exists for
// Windows/.NET Framework only. It is not a renderer: a report keeps the DataTable given to
// SetDataSource, its text objects (name and Text) and its sub-reports, and the viewer shows them
// plainly (the texts as labels, the rows in read-only grids). Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// A report: its layout (ReportDefinition), the rows given to SetDataSource and its
    /// sub-reports by name.
    /// </summary>
    public class ReportDocument
    {
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        internal readonly Dictionary<string, ReportDocument> Subreports = new Dictionary<string, ReportDocument>();
        internal DataTable DataSource;

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        /// <summary>
        /// The sub-report of that name, as the layout declares it; any other name fails, as in
        /// the real runtime.
        /// </summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument subreport;
            if (!Subreports.TryGetValue(subreportName, out subreport))
                throw new ArgumentException("Invalid subreport name: " + subreportName);
            return subreport;
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }
    }

    /// <summary>
    /// Base of the typed reports. A typed report declares in its constructor the text objects
    /// (with the section that holds them) and the sub-reports of its layout.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        protected void AddTextObjects(int sectionIndex, params string[] names)
        {
            foreach (string name in names)
            {
                TextObject textObject = new TextObject(name);
                ReportDefinition.Sections[sectionIndex].ReportObjects.Items.Add(textObject);
                ReportDefinition.ReportObjects.Items.Add(textObject);
            }
        }

        protected void AddSubreports(params string[] names)
        {
            foreach (string name in names)
                Subreports.Add(name, new ReportDocument());
        }
    }

    /// <summary>
    /// The layout: its sections (five, indexed 0 to 4 from the report header down) and all of
    /// its objects.
    /// </summary>
    public class ReportDefinition
    {
        private readonly Sections sections = new Sections(5);
        private readonly ReportObjects reportObjects = new ReportObjects();

        public Sections Sections
        {
            get { return sections; }
        }

        public ReportObjects ReportObjects
        {
            get { return reportObjects; }
        }
    }

    public class Sections
    {
        private readonly Section[] items;

        internal Sections(int count)
        {
            items = new Section[count];
            for (int i = 0; i < count; i++)
                items[i] = new Section();
        }

        public Section this[int index]
        {
            get { return items[index]; }
        }
    }

    public class Section
    {
        private readonly ReportObjects reportObjects = new ReportObjects();

        public ReportObjects ReportObjects
        {
            get { return reportObjects; }
        }
    }

    public class ReportObjects
    {
        internal readonly List<ReportObject> Items = new List<ReportObject>();

        /// <summary>The object of that name, or null when there is none.</summary>
        public ReportObject this[string name]
        {
            get { return Items.Find(delegate(ReportObject item) { return item.Name == name; }); }
        }
    }

    public class ReportObject
    {
        internal ReportObject(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class TextObject : ReportObject
    {
        internal TextObject(string name) : base(name)
        {
            Text = "";
        }

        public string Text { get; set; }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Shows the report set in ReportSource: its text objects as "name: text" lines at the top,
    /// and below, one tab with the report's rows and one tab per sub-report with its rows.
    /// </summary>
    public class CrystalReportViewer : UserControl
    {
        private object reportSource;

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ShowReport(value as ReportDocument);
            }
        }

        private void ShowReport(ReportDocument report)
        {
            Controls.Clear();
            if (report == null)
                return;

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            AddRowsTab(tabs, "Main Report", report.DataSource);
            foreach (KeyValuePair<string, ReportDocument> subreport in report.Subreports)
                AddRowsTab(tabs, subreport.Key, subreport.Value.DataSource);
            Controls.Add(tabs);

            List<string> lines = new List<string>();
            foreach (ReportObject reportObject in report.ReportDefinition.ReportObjects.Items)
                if (reportObject is TextObject)
                    lines.Add(reportObject.Name + ": " + ((TextObject)reportObject).Text);
            Label texts = new Label();
            texts.Dock = DockStyle.Top;
            texts.AutoSize = true;
            texts.Padding = new Padding(4);
            texts.Text = string.Join(Environment.NewLine, lines.ToArray());
            Controls.Add(texts);
        }

        private static void AddRowsTab(TabControl tabs, string caption, DataTable rows)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.DataSource = rows;
            TabPage page = new TabPage(caption);
            page.Controls.Add(grid);
            tabs.TabPages.Add(page);
        }
    }
}
