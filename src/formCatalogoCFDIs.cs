/*
 * Shows the cfdis table in a read-only grid and lets the user import, export or print rows. Export
 * and print both use cfdis_elegidos to pick rows and reporte_cfdi to build the report.
 * reporte_cfdi first writes the stored XML to the shared Globales.m_rutacfditimbrado file, then
 * parses it according to its version. Printing renders every chosen CFDI to an image in m_paginas
 * before calling Print, and pd_cfdi_PrintPage consumes that queue one page per event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Reporting.WinForms;

namespace DaldeRia
{
    /// <summary>
    /// The stored CFDIs, read-only: the import of new ones, and their export and printing.
    /// </summary>
    public partial class formCatalogoCFDIs : Form
    {
        // The printed forms still to be sent, one page each.
        private readonly List<Image> m_paginas = new List<Image>();

        public formCatalogoCFDIs()
        {
            InitializeComponent();
        }

        private void formCatalogoCFDIs_Load(object sender, EventArgs e)
        {
            crear_columnas(dgv_cfdis);
            lista_registros();
        }

        public void crear_columnas(DataGridView datagrid)
        {
            datagrid.Columns.Clear();
            datagrid.RowHeadersVisible = false;
            // With automatic generation off, only the six columns below appear, even though the
            // query returns every field, including the stored xml and version.
            datagrid.AutoGenerateColumns = false;
            // Name and DataPropertyName are the field of the cfdis table.
            string[,] columnas = { { "fecha", "Fecha" }, { "tipo", "Tipo" }, { "rfcemisor", "Emisor" }, { "rfcreceptor", "Receptor" }, { "total", "Total" }, { "uuid", "UUID" } };
            for (int i = 0; i < columnas.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = col.DataPropertyName = columnas[i, 0];
                col.HeaderText = columnas[i, 1];
                // Sorting is disabled, so rows keep the order set by ORDER BY fecha in
                // lista_registros.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                datagrid.Columns.Add(col);
            }
            // These formats take effect only when the bound values are dates or numbers; text
            // values are shown unchanged.
            datagrid.Columns["fecha"].DefaultCellStyle.Format = "dd/MM/yyyy";
            datagrid.Columns["total"].DefaultCellStyle.Format = "N2";
            datagrid.Columns["uuid"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        public void lista_registros()
        {
            // Rebinding replaces the whole list, which is how the grid is refreshed after an
            // import.
            dgv_cfdis.DataSource = function.inicia("SELECT * FROM cfdis ORDER BY fecha", "cfdis");
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            formCatalogoCFDIsAgregar f = new formCatalogoCFDIsAgregar();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
                lista_registros();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The CFDIs that the options dialog names: the current row, or every listed one.
        /// </summary>
        private List<DataRow> cfdis_elegidos(string m_exportar)
        {
            List<DataRow> m_cfdis = new List<DataRow>();
            foreach (DataGridViewRow m_fila in dgv_cfdis.Rows)
                if (m_exportar == "Todos" || m_fila == dgv_cfdis.CurrentRow)
                    m_cfdis.Add(((DataRowView)m_fila.DataBoundItem).Row);
            if (m_cfdis.Count == 0)
                MessageBox.Show("No hay CFDIs en la lista.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return m_cfdis;
        }

        /// <summary>
        /// Writes the selected CFDI as UUID.xml or UUID.pdf, or all listed ones into one zip, in the
        /// folder that the explorer returns.
        /// </summary>
        private void b_exportar_Click(object sender, EventArgs e)
        {
            formCatalogoCFDIsExportar m_opciones = new formCatalogoCFDIsExportar();
            if (m_opciones.ShowDialog() != DialogResult.OK)
                return;
            List<DataRow> m_cfdis = cfdis_elegidos(m_opciones.m_exportar);
            if (m_cfdis.Count == 0)
                return;
            formExploradorArchivos m_buscador = new formExploradorArchivos();
            m_buscador.Text = "Buscar carpeta";
            m_buscador.m_escarpeta = true;
            if (m_buscador.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The lowercased type becomes the file extension, e.g. "PDF" gives ".pdf".
                string m_extension = "." + m_opciones.m_tipo.ToLower();
                if (m_opciones.m_exportar == "Seleccionado")
                    File.WriteAllBytes(Path.Combine(m_buscador.m_rutaarchivoseleccionado, m_cfdis[0]["uuid"] + m_extension), archivo_cfdi(m_cfdis[0], m_opciones.m_tipo));
                else
                {
                    // Appends .zip unless the name already ends with it in any letter case:
                    // "enero" becomes "enero.zip", while "Enero.ZIP" is kept as is.
                    string m_zip = m_opciones.m_nombre.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) ? m_opciones.m_nombre : m_opciones.m_nombre + ".zip";
                    // Disposing the zip stream at the end of the using block completes the archive
                    // and closes the file.
                    using (ZipOutputStream m_salida = new ZipOutputStream(File.Create(Path.Combine(m_buscador.m_rutaarchivoseleccionado, m_zip))))
                        foreach (DataRow m_cfdi in m_cfdis)
                        {
                            // The content is built before its entry is opened, so a render failure
                            // throws before an empty entry is added.
                            byte[] m_contenido = archivo_cfdi(m_cfdi, m_opciones.m_tipo);
                            m_salida.PutNextEntry(new ZipEntry(m_cfdi["uuid"] + m_extension));
                            m_salida.Write(m_contenido, 0, m_contenido.Length);
                        }
                }
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Se exportaron " + m_cfdis.Count + " CFDIs.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The wait cursor is reset here as well, so a failure does not leave it showing.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("No se pudo exportar: " + ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the printed form of the selected CFDI, or of every listed one, on the printer
        /// chosen in formImpresoras; one page each.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            formCatalogoCFDIsExportar m_opciones = new formCatalogoCFDIsExportar();
            // Passes the print option so the shared options dialog is used for printing rather
            // than export.
            m_opciones.m_opcion = Globales.m_imprimir;
            if (m_opciones.ShowDialog() != DialogResult.OK)
                return;
            List<DataRow> m_cfdis = cfdis_elegidos(m_opciones.m_exportar);
            if (m_cfdis.Count == 0)
                return;
            formImpresoras m_impresoras = new formImpresoras();
            if (m_impresoras.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // Discards any pages left by a previous failed attempt before queueing new ones.
                m_paginas.Clear();
                foreach (DataRow m_cfdi in m_cfdis)
                    m_paginas.Add(Image.FromStream(new MemoryStream(reporte_cfdi(m_cfdi).Render("Image"))));
                pd_cfdi.PrinterSettings.PrinterName = m_impresoras.m_impresora;
                // A single CFDI names the print job after its UUID; several use "CFDIs".
                pd_cfdi.DocumentName = m_cfdis.Count == 1 ? "CFDI " + m_cfdis[0]["uuid"] : "CFDIs";
                pd_cfdi.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo imprimir: " + ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pd_cfdi_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the oldest queued page scaled into the margins, then removes it. With three
            // CFDIs the event runs three times, setting HasMorePages to true, true, then false.
            e.Graphics.DrawImage(m_paginas[0], e.MarginBounds);
            m_paginas.RemoveAt(0);
            e.HasMorePages = m_paginas.Count > 0;
        }

        /// <summary>
        /// The stored XML as it is, or the printed form as PDF.
        /// </summary>
        private byte[] archivo_cfdi(DataRow m_cfdi, string m_tipo)
        {
            if (m_tipo == "XML")
                return new UTF8Encoding(false).GetBytes(m_cfdi["xml"].ToString());
            return reporte_cfdi(m_cfdi).Render("PDF");
        }

        /// <summary>
        /// The printed form of a stored CFDI (rvCFDI.rdlc): its concepts under DataSet1 and its
        /// header, with the stamp's original string, as parameters.
        /// </summary>
        private LocalReport reporte_cfdi(DataRow m_cfdi)
        {
            DataTable m_conceptos;
            string m_cadena;
            // The XML is written to the shared file because both readers below load from a path;
            // each call overwrites the previous content.
            File.WriteAllText(Globales.m_rutacfditimbrado, m_cfdi["xml"].ToString(), Encoding.UTF8);
            // Only version "3.3" uses the CFDIV33 reader; every other value is read with the
            // lowercase 3.2 attribute names.
            if (m_cfdi["version"].ToString() == "3.3")
            {
                CFDIV33 m_cfdi33 = CFDIV33.LeerCFDIdeXML33(Globales.m_rutacfditimbrado);
                m_conceptos = new DataSet1.ventaarticulosDataTable();
                foreach (CFDIV33Concepto m_concepto in m_cfdi33.Conceptos)
                    m_conceptos.Rows.Add(m_concepto.Cantidad, m_concepto.NoIdentificacion, m_concepto.Unidad != "" ? m_concepto.Unidad : m_concepto.ClaveUnidad, m_concepto.Descripcion, m_concepto.ValorUnitario, m_concepto.Importe);
                m_cadena = m_cfdi33.Complemento.TimbreFiscalDigital.cadenaOriginalTimbre();
            }
            else
            {
                CFDIV32 m_cfdi32 = new CFDIV32();
                XmlDocument m_documento = new XmlDocument();
                m_documento.Load(Globales.m_rutacfditimbrado);
                // Both versions keep their concepts in the same CFDI 3 namespace, so the same
                // lookup applies.
                foreach (XmlElement m_concepto in m_documento.GetElementsByTagName("Concepto", "http://www.sat.gob.mx/cfd/3"))
                    m_cfdi32.Conceptos.Add(new CFDIV32Concepto { cantidad = m_concepto.GetAttribute("cantidad"), unidad = m_concepto.GetAttribute("unidad"), noIdentificacion = m_concepto.GetAttribute("noIdentificacion"), descripcion = m_concepto.GetAttribute("descripcion"), valorUnitario = m_concepto.GetAttribute("valorUnitario"), importe = m_concepto.GetAttribute("importe") });
                // If several stamps are present, the last one is kept.
                foreach (XmlElement m_timbre in m_documento.GetElementsByTagName("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital"))
                    m_cfdi32.Complemento = new CFDIV32TimbreFiscalDigital { version = m_timbre.GetAttribute("version"), UUID = m_timbre.GetAttribute("UUID"), FechaTimbrado = m_timbre.GetAttribute("FechaTimbrado"), selloCFD = m_timbre.GetAttribute("selloCFD"), noCertificadoSAT = m_timbre.GetAttribute("noCertificadoSAT") };
                m_conceptos = m_cfdi32.ConceptosTabla();
                m_cadena = m_cfdi32.cadenaOriginalTimbre();
            }
            LocalReport m_reporte = new LocalReport();
            m_reporte.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rvCFDI.rdlc");
            // The name DataSet1 must match the dataset name inside rvCFDI.rdlc for the concepts to
            // bind.
            m_reporte.DataSources.Add(new ReportDataSource("DataSet1", m_conceptos));
            // Header parameters come from the cfdis row, not the XML. The date is formatted
            // dd/MM/yyyy and Total with N2 under the current culture, e.g. 1234.5 becomes
            // "1,234.50" where the comma is the group separator.
            m_reporte.SetParameters(new[] {
                new ReportParameter("Emisor", m_cfdi["rfcemisor"].ToString()),
                new ReportParameter("Receptor", m_cfdi["rfcreceptor"].ToString()),
                new ReportParameter("Fecha", Convert.ToDateTime(m_cfdi["fecha"]).ToString("dd/MM/yyyy")),
                new ReportParameter("Tipo", m_cfdi["tipo"].ToString()),
                new ReportParameter("Total", Convert.ToDouble(m_cfdi["total"]).ToString("N2")),
                new ReportParameter("UUID", m_cfdi["uuid"].ToString()),
                new ReportParameter("CadenaOriginal", m_cadena) });
            return m_reporte;
        }
    }
}
