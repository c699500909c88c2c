// Stand-in for Microsoft.Reporting.WinForms (the report viewer, a renderer), which is not served
// here. Only the members the program calls. It reads the .rdlc file: a data source or a parameter
// that the file does not declare is an error, as with the real viewer. It shows the parameter
// values and the rows of the data set, in the order of the file's fields. Render writes the same
// lines as a plain PDF, or draws them on a page image for printing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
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
                // A declared parameter that was never set is shown with an empty value; the real
                // viewer refuses to process a report whose parameter has no value and no default.
                m_parametros.TryGetValue((string)p.Attribute("Name"), out valor);
                lineas.Add(p.Attribute("Name").Value + ": " + valor);
            }
            List<XElement> conjuntos = definicion.Descendants().Where(e => e.Name.LocalName == "DataSet").ToList();
            // Only the data sources that were supplied are shown, and a data set declared in the
            // file but given no source is silently left out; the real viewer fails with an error
            // that no data source instance was supplied.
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

        /// <summary>
        /// "PDF": a PDF of the lines, in Courier on Letter pages. "Image": a PNG of one page with
        /// the same lines.
        /// </summary>
        public byte[] Render(string format)
        {
            List<string> renglones = Lineas().SelectMany(l => Partir(l, 100)).ToList();
            if (format.Equals("PDF", StringComparison.OrdinalIgnoreCase))
                return Pdf(renglones);
            if (!format.Equals("Image", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Formato no soportado: " + format);
            // Image gives one PNG whose height grows to fit every line; the real viewer's Image
            // format, with no device information, gives TIFF pages.
            using (Bitmap pagina = new Bitmap(850, Math.Max(1100, 100 + 14 * renglones.Count)))
            using (Graphics g = Graphics.FromImage(pagina))
            using (Font letra = new Font(FontFamily.GenericMonospace, 8f))
            using (MemoryStream salida = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < renglones.Count; i++)
                    g.DrawString(renglones[i], letra, Brushes.Black, 50, 50 + 14 * i);
                pagina.Save(salida, ImageFormat.Png);
                return salida.ToArray();
            }
        }

        static IEnumerable<string> Partir(string linea, int ancho)
        {
            do
            {
                yield return linea.Substring(0, Math.Min(ancho, linea.Length));
                linea = linea.Substring(Math.Min(ancho, linea.Length));
            } while (linea.Length > 0);
        }

        static byte[] Pdf(List<string> renglones)
        {
            const int porPagina = 64;
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            int paginas = Math.Max(1, (renglones.Count + porPagina - 1) / porPagina);
            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its contents for each page.
            List<string> objetos = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Count " + paginas + " /Kids [" + string.Join(" ", Enumerable.Range(0, paginas).Select(p => (4 + 2 * p) + " 0 R")) + "] >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"
            };
            for (int p = 0; p < paginas; p++)
            {
                StringBuilder texto = new StringBuilder("BT /F1 9 Tf 11 TL 36 756 Td\n");
                foreach (string r in renglones.Skip(p * porPagina).Take(porPagina))
                    texto.Append("(" + r.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                texto.Append("ET");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objetos.Add("<< /Length " + latin1.GetByteCount(texto.ToString()) + " >>\nstream\n" + texto + "\nendstream");
            }
            MemoryStream salida = new MemoryStream();
            List<long> posiciones = new List<long>();
            Action<string> escribe = t => { byte[] b = latin1.GetBytes(t); salida.Write(b, 0, b.Length); };
            escribe("%PDF-1.4\n");
            for (int i = 0; i < objetos.Count; i++)
            {
                posiciones.Add(salida.Position);
                escribe((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
            }
            long xref = salida.Position;
            escribe("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(posiciones.Select(p => p.ToString("0000000000") + " 00000 n \n")));
            escribe("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return salida.ToArray();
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
