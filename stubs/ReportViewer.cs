// Stand-in for Microsoft.Reporting.WinForms (the report viewer, a renderer), which is not served
// here. Only the members the program calls. It reads the .rdlc file: a data source or a parameter
// that the file does not declare is an error, as with the real viewer. It shows the parameter
// values and the rows of the data set, in the order of the file's fields.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public DataTable Value { get; set; }
    }

    public class LocalReport
    {
        readonly Dictionary<string, string> m_parametros = new Dictionary<string, string>();

        public string ReportPath { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            XDocument definicion = Definicion();
            foreach (ReportParameter p in parameters)
            {
                if (!definicion.Descendants().Any(e => e.Name.LocalName == "ReportParameter" && (string)e.Attribute("Name") == p.Name))
                    throw new ArgumentException("El parámetro '" + p.Name + "' no está declarado en el reporte " + ReportPath + ".");
                m_parametros[p.Name] = p.Value;
            }
        }

        /// <summary>
        /// The report as lines of text: each declared parameter with its value, then for each
        /// data set a header of its fields and one line a row.
        /// </summary>
        public List<string> Lineas()
        {
            XDocument definicion = Definicion();
            List<string> lineas = new List<string>();
            foreach (XElement p in definicion.Descendants().Where(e => e.Name.LocalName == "ReportParameter"))
            {
                string valor;
                m_parametros.TryGetValue((string)p.Attribute("Name"), out valor);
                lineas.Add(p.Attribute("Name").Value + ": " + valor);
            }
            List<XElement> conjuntos = definicion.Descendants().Where(e => e.Name.LocalName == "DataSet").ToList();
            foreach (ReportDataSource origen in DataSources)
            {
                XElement conjunto = conjuntos.FirstOrDefault(c => (string)c.Attribute("Name") == origen.Name);
                if (conjunto == null)
                    throw new ArgumentException("El origen de datos '" + origen.Name + "' no está declarado en el reporte " + ReportPath + ".");
                List<string> campos = conjunto.Descendants().Where(e => e.Name.LocalName == "Field").Select(e => (string)e.Attribute("Name")).ToList();
                lineas.Add("");
                lineas.Add(string.Join(" | ", campos));
                foreach (DataRow fila in origen.Value.Rows)
                    lineas.Add(string.Join(" | ", campos.Select(c => origen.Value.Columns.Contains(c) ? Convert.ToString(fila[c]) : "")));
            }
            return lineas;
        }

        XDocument Definicion()
        {
            return XDocument.Load(ReportPath);
        }
    }

    public class ReportViewer : UserControl
    {
        readonly TextBox m_texto = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), BackColor = Color.White };

        public ReportViewer()
        {
            Controls.Add(m_texto);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            m_texto.Text = string.Join(Environment.NewLine, LocalReport.Lineas());
            m_texto.Select(0, 0);
        }
    }
}
