/*
 * Builds a report of best-selling products from the CFDI invoices stored for a date range chosen
 * on this dialog. The Aceptar handler selects income documents and non-payroll egress documents
 * from the cfdis table. It writes each XML to the shared path Globales.m_rutacfditimbrado and
 * loads it with CFDIV33.LeerCFDIdeXML33 for version 3.3, or with ExtraerInformacionXMLTimbrado32,
 * which fills the CFDIV32Actual field from a DataSet read of the same file. Every concept becomes
 * one row, negated for egress documents and keyed by product code or SAT product/service key. Rows
 * are sorted by key, summed per key, sorted again by the chosen column and handed to
 * formVisorReporte with an rdlc name and four parameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Reporting.WinForms;

namespace DaldeRia {
    public partial class formReporteProductosMasVendidos : Form
    {
        /// <summary>
        /// Holds the 3.3 CFDI loaded for the current row of the report loop. It is nulled before
        /// each row, so a null value after loading means the row produced no 3.3 data.
        /// </summary>
        CFDIV33 CFDIV33Actual;
        /// <summary>
        /// Filled only by ExtraerInformacionXMLTimbrado32 and then read by the report loop; this
        /// shared field is how the 3.2 parser hands its result to b_aceptar_Click. Like the 3.3
        /// field, it is nulled before each row.
        /// </summary>
        CFDIV32 CFDIV32Actual;

        /// <summary>
        /// Creates the controls laid out in the designer part; the default radio choices are set
        /// later, in the Load handler.
        /// </summary>
        public formReporteProductosMasVendidos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On load, Código is checked in both groups, so a new dialog groups by product code and
        /// orders by code until the user picks otherwise. The chained assignment sets r_codigo
        /// first and then r_agrupar_codigo to the same true value.
        /// </summary>
        private void formProductosMasVendidos_Load(object sender, EventArgs e)
        {
            r_agrupar_codigo.Checked = r_codigo.Checked = true;
        }

        /// <summary>
        /// Closes the dialog without building a report. The designer makes this button the form's
        /// CancelButton, so Esc triggers it too, and with the control box hidden there is no
        /// title-bar close button.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When focus leaves the start date box, its text is replaced with whatever
        /// function.fechacorta returns for it, and the later Convert.ToDateTime calls parse that
        /// replaced text.
        /// </summary>
        private void t_fecha_inicio_Leave(object sender, EventArgs e)
        {
            t_fecha_inicio.Text = function.fechacorta(t_fecha_inicio.Text);
        }

        /// <summary>
        /// Applies the same function.fechacorta treatment to the end date when focus leaves it.
        /// </summary>
        private void t_fecha_fin_Leave(object sender, EventArgs e)
        {
            t_fecha_fin.Text = function.fechacorta(t_fecha_fin.Text);
        }

        /// <summary>
        /// Validates the dates, then gathers, groups, sorts and shows the report in a single pass.
        /// Nothing is kept between clicks, so each press reads and parses every CFDI in the range
        /// again.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string sqlquery;
            string m_orden,m_agrupar;
            DataTable data;
            DataTable CFDIsSQL;
            DataRow nueva;
            DataRow[] drArray;
            int i,j;
            // m_codigo_ant keeps the key of the previous sorted row; m_codigo, m_descripcion,
            // m_cantidad and m_importe accumulate the group that is currently open.
            string m_codigo_ant,m_codigo,m_descripcion;
            double m_cantidad,m_importe;

            // Verificar que el rango de fechas sea correcto
            if (t_fecha_inicio.Text.Trim() == "")
            {
                // With an empty start date the error is shown and focus returns to the start box;
                // nothing else runs for this click.
                MessageBox.Show("La fecha inicial no puede ser vacía.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);                
                t_fecha_inicio.Focus();
            }
            else if (t_fecha_fin.Text.Trim() == "")
            {
                // The end date is checked only after the start date passes, so at most one message
                // appears per click.
                MessageBox.Show("La fecha final no puede ser vacía.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_fecha_fin.Focus();
            }
            else if (Convert.ToDateTime(t_fecha_inicio.Text) > Convert.ToDateTime(t_fecha_fin.Text))
            {
                // Both texts are parsed with Convert.ToDateTime under the current culture. A start
                // later than the end stops the click here, without moving focus.
                MessageBox.Show("La fecha inicial no puede ser mayor a la fecha final", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The wait cursor covers the query and all XML parsing; it is set back to the
                // default just before the viewer opens.
                Cursor.Current = Cursors.WaitCursor;

                #region Determinar la clausula orden by del query
                    // The value becomes the sort column of the grouped table, so it must be one of
                    // that table's column names: codigo, cantidad or importe.
                    m_orden = "";
                    if (r_codigo.Checked) m_orden = "codigo";
                    else if (r_cantidad.Checked) m_orden = "cantidad";
                    else if (r_importe.Checked)  m_orden = "importe";
                #endregion

                #region Determinar por que campo se agrupa
                    m_agrupar = "";
                    if (r_agrupar_clave.Checked) m_agrupar = "clavesat";
                    else if (r_agrupar_codigo.Checked)  m_agrupar = "codigo";
                #endregion

                #region Consultar y procesar registros timbrados
                    // Selects income documents (tipo I) and egress documents (tipo E) whose
                    // complemento does not contain NOMINA or is null. Both ends of the range are
                    // inclusive. The dates are written as #MM/dd/yyyy# literals, the date syntax
                    // of Access SQL, independent of the culture used to parse the boxes.
                    sqlquery = "SELECT version, tipo, xml FROM cfdis WHERE (tipo='I' OR (tipo='E' AND (complemento NOT LIKE '%NOMINA%' OR complemento is null))) AND fecha>=#" + Convert.ToDateTime(t_fecha_inicio.Text.Trim()).ToString("MM/dd/yyyy") + "# AND fecha<=#" + Convert.ToDateTime(t_fecha_fin.Text.Trim()).ToString("MM/dd/yyyy") + "#";
                    // function.inicia runs the query and its result is cast to DataTable; version,
                    // tipo and xml are the only columns the loop below reads.
                    data = (DataTable)function.inicia(sqlquery, "cfdis");

                    // Staging table with one row per invoice concept. Its columns match the
                    // grouped table built later, so both can be sorted on the same names.
                    CFDIsSQL = new DataTable("productos");
                    CFDIsSQL.Columns.Add(new DataColumn("codigo",typeof(string)));
                    CFDIsSQL.Columns.Add(new DataColumn("descripcion",typeof(string)));
                    CFDIsSQL.Columns.Add(new DataColumn("cantidad", typeof(double)));
                    CFDIsSQL.Columns.Add(new DataColumn("importe", typeof(double)));

                    // Recorrer la consulta de los comprobantes registrados en SQL                
                    for(i=0;i<data.Rows.Count;i++)
                    {
                         // Destruir objetos de los CFDI procesados anteriormente
                         CFDIV32Actual = null;
                         // Clearing both fields is what lets the checks below tell which parser
                         // succeeded. Without it, a CFDI that fails to load would repeat the
                         // previous CFDI's concepts.
                         CFDIV33Actual = null;
                        
                         // Cargar el CFDI
                        try
                        {
                            // Creamos el xml fisico del cfd timbrado
                            File.WriteAllText(Globales.m_rutacfditimbrado, data.Rows[i]["xml"].ToString(), System.Text.Encoding.UTF8);
                            // Only the exact text 3.3 takes the 3.3 reader; any other stored
                            // version goes through the DataSet-based 3.2 parser.
                            if (data.Rows[i]["version"].ToString() == "3.3")
                            {
                                // The reader takes a file path, so it depends on the WriteAllText
                                // just above having replaced the shared file with this row's XML.
                                CFDIV33Actual = CFDIV33.LeerCFDIdeXML33(Globales.m_rutacfditimbrado);
                            }
                            else
                            {
                                // Extraer informacion del XML del CFDI timbrado
                                if (!ExtraerInformacionXMLTimbrado32(data.Rows[i]["xml"].ToString())) return;
                            }
                        }
                        catch (Exception ex)
                        {              
                            // Errors caught here come from writing the file or from the 3.3
                            // reader. The message is shown and the loop continues, with this CFDI
                            // adding no rows. A false result from the 3.2 parser is handled
                            // differently: the handler returns at once and no report is shown.
                            MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // 3.3 data wins when present. The 3.2 branch runs only when the 3.3 field
                        // stayed null and the parser filled the 3.2 field.
                        if (CFDIV33Actual != null)
                        {
                            // Concepto de productos o servicios del CFDI
                            for (j = 0; j < CFDIV33Actual.Conceptos.Count; j++)
                            {
                                // Each concept adds its own staging row, so a product sold in ten
                                // invoices contributes ten rows until the grouping step merges
                                // them.
                                nueva = CFDIsSQL.NewRow();
                                // The key is NoIdentificacion when grouping by code and
                                // ClaveProdServ otherwise; the next line repeats the same
                                // expression to choose the description.
                                nueva["codigo"] = r_agrupar_codigo.Checked ? CFDIV33Actual.Conceptos[j].NoIdentificacion : CFDIV33Actual.Conceptos[j].ClaveProdServ;
                                // Concepts with an empty key get the fixed description PRODUCTOS
                                // SIN CODIGO. Because they share the empty key, they all merge
                                // into one group later.
                                nueva["descripcion"] = (r_agrupar_codigo.Checked ? CFDIV33Actual.Conceptos[j].NoIdentificacion : CFDIV33Actual.Conceptos[j].ClaveProdServ) != "" ? CFDIV33Actual.Conceptos[j].Descripcion : "PRODUCTOS SIN CODIGO";
                                // For egress documents a minus sign is prepended as text and the
                                // double column converts the result, so credit notes subtract from
                                // the totals: a quantity of 2 is stored as -2.
                                nueva["cantidad"] = data.Rows[i]["tipo"].ToString() == "E" ? "-" + CFDIV33Actual.Conceptos[j].Cantidad : CFDIV33Actual.Conceptos[j].Cantidad;
                                // The amount follows the same sign rule as the quantity, so an
                                // egress concept of 150 is stored as -150.
                                nueva["importe"] = data.Rows[i]["tipo"].ToString() == "E" ? "-" + CFDIV33Actual.Conceptos[j].Importe : CFDIV33Actual.Conceptos[j].Importe;
                                CFDIsSQL.Rows.Add(nueva);
                            }                            
                        }
                        else if (CFDIV32Actual != null)
                        {
                            // Concepto de productos o servicios del CFDI
                            for (j = 0; j < CFDIV32Actual.Conceptos.Count; j++)
                            {
                                nueva = CFDIsSQL.NewRow();
                                // Version 3.2 concepts supply no product/service key here.
                                // Grouping by clave therefore gives every 3.2 concept an empty key
                                // and, on the next line, the PRODUCTOS SIN CODIGO description.
                                nueva["codigo"] = r_agrupar_codigo.Checked ? CFDIV32Actual.Conceptos[j].noIdentificacion : "";
                                nueva["descripcion"] = (r_agrupar_codigo.Checked ? CFDIV32Actual.Conceptos[j].noIdentificacion : "") != "" ? CFDIV32Actual.Conceptos[j].descripcion : "PRODUCTOS SIN CODIGO";
                                // Uses the same egress negation as the 3.3 branch; here the
                                // quantity and amount are the text the parser read from the XML
                                // attributes.
                                nueva["cantidad"] = data.Rows[i]["tipo"].ToString() == "E" ? "-" + CFDIV32Actual.Conceptos[j].cantidad : CFDIV32Actual.Conceptos[j].cantidad;
                                nueva["importe"] = data.Rows[i]["tipo"].ToString() == "E" ? "-" + CFDIV32Actual.Conceptos[j].importe : CFDIV32Actual.Conceptos[j].importe;
                                CFDIsSQL.Rows.Add(nueva);
                            }
                        }
                    }

                    // Agrupar las claves de productos o servicios
                    DataView dv = CFDIsSQL.DefaultView;
                    // Sorting by key puts equal keys next to each other, which the accumulation
                    // loop below relies on because it merges only consecutive rows.
                    dv.Sort = "codigo asc";
                    // ToTable materializes the sorted order as a new table, so the loop can walk
                    // its rows by index.
                    DataTable sortedDT = dv.ToTable();

                    // Starting from an empty previous key; together with the i == 0 test, this
                    // makes the first row open the first group.
                    m_codigo_ant = "";
                    // Output table with one row per key, holding summed quantity and amount under
                    // the same column names as the staging table.
                    DataTable TablaAgrupada = new DataTable("agrupada");
                    TablaAgrupada.Columns.Add(new DataColumn("codigo", typeof(string)));
                    TablaAgrupada.Columns.Add(new DataColumn("descripcion", typeof(string)));
                    TablaAgrupada.Columns.Add(new DataColumn("cantidad", typeof(double)));
                    TablaAgrupada.Columns.Add(new DataColumn("importe", typeof(double)));                    
                    // Running totals start at zero and are reset each time a group is written.
                    m_cantidad = 0;
                    m_importe = 0;
                    m_codigo = "";
                    m_descripcion = "";

                    // Example: sorted rows (A, 2, 100), (A, -1, -50), (B, 3, 30) write A with
                    // cantidad 1 and importe 50 when B is reached, and B with 3 and 30 after the
                    // loop.
                    for (i = 0; i < sortedDT.Rows.Count; i++)
                    {
                        // A row extends the open group when its key equals the previous key. The i
                        // == 0 test lets the first row join the group whatever its key.
                        if (m_codigo_ant == sortedDT.Rows[i]["codigo"].ToString() || i == 0)
                        {
                            m_cantidad += Convert.ToDouble(sortedDT.Rows[i]["cantidad"].ToString());
                            m_importe  += Convert.ToDouble(sortedDT.Rows[i]["importe"].ToString());
                            m_codigo = sortedDT.Rows[i]["codigo"].ToString();
                            // The description is overwritten on every row, so a group shows the
                            // description of the last row in its run.
                            m_descripcion = sortedDT.Rows[i]["descripcion"].ToString();
                            m_codigo_ant = m_codigo;
                        }
                        else
                        {
                            // A guardar lo acumulado
                            nueva = TablaAgrupada.NewRow();
                            // On a key change the finished group is written out first, before the
                            // new row is counted.
                            nueva["codigo"] = m_codigo;
                            nueva["descripcion"]= m_descripcion;
                            nueva["cantidad"]=m_cantidad;
                            nueva["importe"] = m_importe;
                            TablaAgrupada.Rows.Add(nueva);

                            // Reiniciar y almacenar los valores actuales                            
                            m_cantidad=m_importe=0;
                            // The current row now opens the next group: its key, description and
                            // amounts become the running values.
                            m_codigo = m_descripcion = "";
                            m_codigo = sortedDT.Rows[i]["codigo"].ToString();
                            m_codigo_ant = m_codigo;
                            m_descripcion = sortedDT.Rows[i]["descripcion"].ToString();
                            m_cantidad += Convert.ToDouble(sortedDT.Rows[i]["cantidad"].ToString());
                            m_importe += Convert.ToDouble(sortedDT.Rows[i]["importe"].ToString());
                        }
                    }

                    // A guardar lo acumulado
                    nueva = TablaAgrupada.NewRow();
                    // The last group never meets a key change inside the loop, so it is written
                    // here. When there are no concept rows, this still adds one row with an empty
                    // key and zero totals.
                    nueva["codigo"] = m_codigo;
                    nueva["descripcion"] = m_descripcion;
                    nueva["cantidad"]=m_cantidad;
                    nueva["importe"] = m_importe;
                    TablaAgrupada.Rows.Add(nueva);

                    #region ORDENAR FINALMENTE EL RESULTADO
                        // The grouped table is sorted, not the staging table, so totals rather
                        // than single concepts decide the order.
                        DataView dv2 = TablaAgrupada.DefaultView;
                        // Codes sort ascending; quantity and amount sort descending so the largest
                        // sellers come first. With Cantidad vendida checked, the sort string is
                        // cantidad desc.
                        dv2.Sort = m_orden+(m_orden=="codigo" ? " asc" : " desc");
                        DataTable sortedDT2 = dv2.ToTable();
                    #endregion                

                    formVisorReporte reportes = new formVisorReporte();
                    // The rdlc file name and the data set name DataSet1 are passed to the viewer
                    // as strings. In a Microsoft report definition, the data set name and the
                    // parameter names below must match those declared in the rdlc.
                    reportes.m_nomreporte = "rvProductosMasVendidos.rdlc";  // Nombre del archivo rdlc a utilizar
                    reportes.m_datasetreporte = "DataSet1";
                    // Copy gives the viewer a table of its own, separate from sortedDT2.
                    reportes.TablaOrigen = sortedDT2.Copy(); // Fuente de datos
                    // The array length of 4 matches the four parameters filled below; adding a
                    // parameter means growing this array as well.
                    reportes.m_parametros = new ReportParameter[4]; //Parametros del reporte RDLC
                    
                    // Adicionando los parametros del reporte
                    reportes.m_parametros[0] = new ReportParameter("Empresa", "RFC: " + Globales.mp_rfc);
                    reportes.m_parametros[1] = new ReportParameter("Propietario", Globales.mp_propietario);
                    // Fecha is the print date, formatted dd/MM/yyyy, not the reported range.
                    reportes.m_parametros[2] = new ReportParameter("Fecha", DateTime.Now.ToString("dd/MM/yyyy"));
                    // The title shows the date texts as they stand in the boxes after fechacorta,
                    // not the parsed DateTime values.
                    reportes.m_parametros[3] = new ReportParameter("Titulo", "Productos más vendidos en el periodo " + t_fecha_inicio.Text + " a " + t_fecha_fin.Text);
                    // The cursor is restored before ShowDialog, which blocks until the viewer
                    // closes.
                    Cursor.Current = Cursors.Default;
                    reportes.ShowDialog();
                   #endregion                
            }
        }

        /// <summary>
        /// Parses a version 3.2 CFDI XML into a fresh CFDIV32Actual. It writes the XML to the
        /// shared file, reads it with DataSet.ReadXml and walks the inferred tables by name:
        /// comprobante attributes, issuer and receiver, concepts, payroll complement parts and the
        /// fiscal stamp. It returns true when the walk ends. On any exception it shows the message
        /// and returns false, leaving CFDIV32Actual with whatever was filled before the failure.
        /// </summary>
        private bool ExtraerInformacionXMLTimbrado32(string m_xml)
        {
            DataSet ds;
            int ikd;
            DataTable dt;
            DataColumn dc;
            CFDIV32Concepto m_conceptoV32;
            CFDIV32NominaPercepcion m_percepcionV32;
            CFDIV32NominaHorasExtra m_horasextraV32;
            CFDIV32NominaDeduccion m_deduccionV32;
            CFDIV32NominaOtroPago m_otropagoV32;
            CFDIV32NominaIncapacidad m_incapacidadV32;

            // Limpia los valores de la instancia
            try
            {
                // Replacing the instance on every call keeps values from the previous CFDI out of
                // this one.
                CFDIV32Actual = null;
                CFDIV32Actual = new CFDIV32();
                // Creamos el xml fisico del cfd timbrado
                File.WriteAllText(Globales.m_rutacfditimbrado, m_xml, System.Text.Encoding.UTF8);
                // ReadXml infers tables named after the XML elements, with their attributes as
                // columns; that inferred layout is what every branch below matches by name.
                ds = new DataSet();
                // leemos el xml del CFDI
                ds.ReadXml(Globales.m_rutacfditimbrado);
                // Buscamos en las tablas
                ikd = -1;
                // Each branch tests the table name. Single-occurrence elements are read from
                // Rows[0] only, while Concepto and the repeating payroll lists read every row.
                foreach (DataTable table in ds.Tables)
                {
                    // ikd is the index of the current table and is incremented first, so the first
                    // table is 0. Emisor and Receptor use it to tell the comprobante's parties
                    // (below 4) from the payroll ones (above 4); a table at exactly 4 matches
                    // neither test.
                    ikd++;
                    // Comprobante
                    if (table.TableName == "Comprobante")
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            // Each field is assigned only when its column exists, because an
                            // inferred table holds only the attributes present in the XML and
                            // indexing a missing column throws.
                            if (column.ColumnName == "version") CFDIV32Actual.version = table.Rows[0]["version"].ToString();
                            else if (column.ColumnName == "serie") CFDIV32Actual.serie = table.Rows[0]["serie"].ToString();
                            else if (column.ColumnName == "folio") CFDIV32Actual.folio = table.Rows[0]["folio"].ToString();
                            else if (column.ColumnName == "fecha") CFDIV32Actual.fecha = table.Rows[0]["fecha"].ToString();
                            else if (column.ColumnName == "sello") CFDIV32Actual.sello = table.Rows[0]["sello"].ToString();
                            else if (column.ColumnName == "formaDePago") CFDIV32Actual.formaDePago = table.Rows[0]["formaDePago"].ToString();
                            else if (column.ColumnName == "noCertificado") CFDIV32Actual.noCertificado = table.Rows[0]["noCertificado"].ToString();
                            else if (column.ColumnName == "certificado") CFDIV32Actual.certificado = table.Rows[0]["certificado"].ToString();
                            else if (column.ColumnName == "condicionesDePago") CFDIV32Actual.condicionesDePago = table.Rows[0]["condicionesDePago"].ToString();
                            else if (column.ColumnName == "subTotal") CFDIV32Actual.subTotal = table.Rows[0]["subTotal"].ToString();
                            else if (column.ColumnName == "descuento") CFDIV32Actual.descuento = table.Rows[0]["descuento"].ToString();
                            else if (column.ColumnName == "motivoDescuento") CFDIV32Actual.motivoDescuento = table.Rows[0]["motivoDescuento"].ToString();
                            else if (column.ColumnName == "TipoCambio") CFDIV32Actual.TipoCambio = table.Rows[0]["TipoCambio"].ToString();
                            else if (column.ColumnName == "Moneda") CFDIV32Actual.Moneda = table.Rows[0]["Moneda"].ToString();
                            else if (column.ColumnName == "total") CFDIV32Actual.total = table.Rows[0]["total"].ToString();
                            else if (column.ColumnName == "tipoDeComprobante") CFDIV32Actual.tipoDeComprobante = table.Rows[0]["tipoDeComprobante"].ToString();
                            else if (column.ColumnName == "metodoDePago") CFDIV32Actual.metodoDePago = table.Rows[0]["metodoDePago"].ToString();
                            else if (column.ColumnName == "LugarExpedicion") CFDIV32Actual.LugarExpedicion = table.Rows[0]["LugarExpedicion"].ToString();
                            else if (column.ColumnName == "NumCtaPago") CFDIV32Actual.NumCtaPago = table.Rows[0]["NumCtaPago"].ToString();
                            else if (column.ColumnName == "FolioFiscalOrig") CFDIV32Actual.FolioFiscalOrig = table.Rows[0]["FolioFiscalOrig"].ToString();
                            else if (column.ColumnName == "SerieFolioFiscalOrig") CFDIV32Actual.SerieFolioFiscalOrig = table.Rows[0]["SerieFolioFiscalOrig"].ToString();
                            else if (column.ColumnName == "FechaFolioFiscalOrig") CFDIV32Actual.FechaFolioFiscalOrig = table.Rows[0]["FechaFolioFiscalOrig"].ToString();
                            else if (column.ColumnName == "MontoFolioFiscalOrig") CFDIV32Actual.MontoFolioFiscalOrig = table.Rows[0]["MontoFolioFiscalOrig"].ToString();
                        }
                    }
                    // Emisor
                    else if (table.TableName == "Emisor" && ikd < 4)
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            // Only rfc and nombre are taken from the issuer; any other column is
                            // skipped.
                            if (column.ColumnName == "rfc") CFDIV32Actual.Emisor.rfc = table.Rows[0]["rfc"].ToString();
                            else if (column.ColumnName == "nombre") CFDIV32Actual.Emisor.nombre = table.Rows[0]["nombre"].ToString();
                        }
                    }
                    // RegimenFiscal del Emisor del CFDi
                    else if (table.TableName == "RegimenFiscal")
                    {
                        // Each RegimenFiscal row appends one entry, read from its Regimen column.
                        foreach (DataRow row in table.Rows)
                        {
                            CFDIV32Actual.Emisor.RegimenFiscal.Add(row["Regimen"].ToString());
                        }
                    }
                    // Receptor
                    else if (table.TableName == "Receptor" && ikd < 4)
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            // Only rfc and nombre are taken from the receiver, by the same
                            // column-exists rule.
                            if (column.ColumnName == "rfc") CFDIV32Actual.Receptor.rfc = table.Rows[0]["rfc"].ToString();
                            else if (column.ColumnName == "nombre") CFDIV32Actual.Receptor.nombre = table.Rows[0]["nombre"].ToString();
                        }
                    }
                    // Concepto
                    else if (table.TableName == "Concepto")
                    {
                        // cantidad, unidad, noIdentificacion, descripcion, valorUnitario and importe
                        // are taken from each concept. Any other attribute is ignored.
                        int ndxConcepto = 0;
                        // Each Concepto row yields a new concept object, appended in the table's
                        // row order.
                        foreach (DataRow row in table.Rows)
                        {
                            m_conceptoV32 = new CFDIV32Concepto();
                            foreach (DataColumn column in table.Columns)
                            {
                                if (column.ColumnName == "cantidad") m_conceptoV32.cantidad = row["cantidad"].ToString();
                                else if (column.ColumnName == "unidad") m_conceptoV32.unidad = row["unidad"].ToString();
                                else if (column.ColumnName == "noIdentificacion") m_conceptoV32.noIdentificacion = row["noIdentificacion"].ToString();
                                else if (column.ColumnName == "descripcion") m_conceptoV32.descripcion = row["descripcion"].ToString();
                                else if (column.ColumnName == "valorUnitario") m_conceptoV32.valorUnitario = row["valorUnitario"].ToString();
                                else if (column.ColumnName == "importe") m_conceptoV32.importe = row["importe"].ToString();
                            }
                            ndxConcepto++;
                            CFDIV32Actual.Conceptos.Add(m_conceptoV32);
                        }
                    }

                    //*******************************************************************
                    // V3.2 E o I Nomina. Solo existe una Tabla Nomina por factura
                    else if (table.TableName == "Nomina")
                    {
                        // ComplementoNomina is created only when the Nomina table has columns.
                        // Later payroll branches dereference it, so they need this table to have
                        // been walked first.
                        if (table.Columns.Count > 0) CFDIV32Actual.ComplementoNomina = new CFDINomina12();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (column.ColumnName == "Version") CFDIV32Actual.ComplementoNomina.Version = table.Rows[0]["Version"].ToString();
                            if (column.ColumnName == "TipoNomina") CFDIV32Actual.ComplementoNomina.TipoNomina = table.Rows[0]["TipoNomina"].ToString();
                            else if (column.ColumnName == "FechaPago") CFDIV32Actual.ComplementoNomina.FechaPago = table.Rows[0]["FechaPago"].ToString();
                            else if (column.ColumnName == "FechaInicialPago") CFDIV32Actual.ComplementoNomina.FechaInicialPago = table.Rows[0]["FechaInicialPago"].ToString();
                            else if (column.ColumnName == "FechaFinalPago") CFDIV32Actual.ComplementoNomina.FechaFinalPago = table.Rows[0]["FechaFinalPago"].ToString();
                            else if (column.ColumnName == "NumDiasPagados") CFDIV32Actual.ComplementoNomina.NumDiasPagados = table.Rows[0]["NumDiasPagados"].ToString();
                            else if (column.ColumnName == "TotalPercepciones") CFDIV32Actual.ComplementoNomina.TotalPercepciones = table.Rows[0]["TotalPercepciones"].ToString();
                            else if (column.ColumnName == "TotalDeducciones") CFDIV32Actual.ComplementoNomina.TotalDeducciones = table.Rows[0]["TotalDeducciones"].ToString();
                            else if (column.ColumnName == "TotalOtrosPagos") CFDIV32Actual.ComplementoNomina.TotalOtrosPagos = table.Rows[0]["TotalOtrosPagos"].ToString();
                        }
                    }
                    // Emisor
                    else if (table.TableName == "Emisor" && ikd > 4)
                    {
                        // A new payroll issuer object replaces any earlier one each time this
                        // branch runs.
                        CFDIV32Actual.ComplementoNomina.EmisorNomina = new CFDIV32NominaEmisor();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (column.ColumnName == "Curp") CFDIV32Actual.ComplementoNomina.EmisorNomina.Curp = table.Rows[0]["Curp"].ToString();
                            if (column.ColumnName == "RegistroPatronal") CFDIV32Actual.ComplementoNomina.EmisorNomina.RegistroPatronal = table.Rows[0]["RegistroPatronal"].ToString();
                            if (column.ColumnName == "RfcPatronOrigen") CFDIV32Actual.ComplementoNomina.EmisorNomina.RfcPatronOrigen = table.Rows[0]["RfcPatronOrigen"].ToString();
                        }
                    }
                    else if (table.TableName == "Receptor" && ikd > 4)
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            // The payroll receiver fields are written into the existing
                            // ComplementoNomina.ReceptorNomina; this branch creates no new object
                            // for them.
                            if (column.ColumnName == "Curp") CFDIV32Actual.ComplementoNomina.ReceptorNomina.Curp = table.Rows[0]["Curp"].ToString();
                            if (column.ColumnName == "NumSeguridadSocial") CFDIV32Actual.ComplementoNomina.ReceptorNomina.NumSeguridadSocial = table.Rows[0]["NumSeguridadSocial"].ToString();
                            if (column.ColumnName == "FechaInicioRelLaboral") CFDIV32Actual.ComplementoNomina.ReceptorNomina.FechaInicioRelLaboral = table.Rows[0]["FechaInicioRelLaboral"].ToString();
                            if (column.ColumnName == "Antigüedad") CFDIV32Actual.ComplementoNomina.ReceptorNomina.Antigüedad = table.Rows[0]["Antigüedad"].ToString();
                            if (column.ColumnName == "TipoContrato") CFDIV32Actual.ComplementoNomina.ReceptorNomina.TipoContrato = table.Rows[0]["TipoContrato"].ToString();
                            if (column.ColumnName == "Sindicalizado") CFDIV32Actual.ComplementoNomina.ReceptorNomina.Sindicalizado = table.Rows[0]["Sindicalizado"].ToString();
                            if (column.ColumnName == "TipoJornada") CFDIV32Actual.ComplementoNomina.ReceptorNomina.TipoJornada = table.Rows[0]["TipoJornada"].ToString();
                            if (column.ColumnName == "TipoRegimen") CFDIV32Actual.ComplementoNomina.ReceptorNomina.TipoRegimen = table.Rows[0]["TipoRegimen"].ToString();
                            if (column.ColumnName == "NumEmpleado") CFDIV32Actual.ComplementoNomina.ReceptorNomina.NumEmpleado = table.Rows[0]["NumEmpleado"].ToString();
                            if (column.ColumnName == "Departamento") CFDIV32Actual.ComplementoNomina.ReceptorNomina.Departamento = table.Rows[0]["Departamento"].ToString();
                            if (column.ColumnName == "Puesto") CFDIV32Actual.ComplementoNomina.ReceptorNomina.Puesto = table.Rows[0]["Puesto"].ToString();
                            if (column.ColumnName == "RiesgoPuesto") CFDIV32Actual.ComplementoNomina.ReceptorNomina.RiesgoPuesto = table.Rows[0]["RiesgoPuesto"].ToString();
                            if (column.ColumnName == "Banco") CFDIV32Actual.ComplementoNomina.ReceptorNomina.Banco = table.Rows[0]["Banco"].ToString();
                            if (column.ColumnName == "CuentaBancaria") CFDIV32Actual.ComplementoNomina.ReceptorNomina.CuentaBancaria = table.Rows[0]["CuentaBancaria"].ToString();
                            if (column.ColumnName == "SalarioBaseCotApor") CFDIV32Actual.ComplementoNomina.ReceptorNomina.SalarioBaseCotApor = table.Rows[0]["SalarioBaseCotApor"].ToString();
                            if (column.ColumnName == "SalarioDiarioIntegrado") CFDIV32Actual.ComplementoNomina.ReceptorNomina.SalarioDiarioIntegrado = table.Rows[0]["SalarioDiarioIntegrado"].ToString();
                            if (column.ColumnName == "ClaveEntFed") CFDIV32Actual.ComplementoNomina.ReceptorNomina.ClaveEntFed = table.Rows[0]["ClaveEntFed"].ToString();                            
                        }
                    }
                    //*******************************************************************
                    // Percepciones/Deducciones/Otrospagos de la Nomina
                    else if (table.TableName == "Percepciones")
                    {
                        // Creates the Percepciones object that the Percepcion, HorasExtra,
                        // JubilacionPensionRetiro and SeparacionIndemnizacion branches all reach
                        // through.
                        CFDIV32Actual.ComplementoNomina.Percepciones = new CFDIV32NominaPercepciones();
                        foreach (DataColumn column in table.Columns)
                        {
                            // Percepciones
                            if (column.ColumnName == "TotalSueldos") CFDIV32Actual.ComplementoNomina.Percepciones.TotalSueldos = table.Rows[0]["TotalSueldos"].ToString();
                            else if (column.ColumnName == "FechaPago") CFDIV32Actual.ComplementoNomina.FechaPago = table.Rows[0]["FechaPago"].ToString();
                            else if (column.ColumnName == "FechaInicialPago") CFDIV32Actual.ComplementoNomina.FechaInicialPago = table.Rows[0]["FechaInicialPago"].ToString();
                            else if (column.ColumnName == "FechaFinalPago") CFDIV32Actual.ComplementoNomina.FechaFinalPago = table.Rows[0]["FechaFinalPago"].ToString();
                            else if (column.ColumnName == "NumDiasPagados") CFDIV32Actual.ComplementoNomina.NumDiasPagados = table.Rows[0]["NumDiasPagados"].ToString();
                            else if (column.ColumnName == "TotalPercepciones") CFDIV32Actual.ComplementoNomina.TotalPercepciones = table.Rows[0]["TotalPercepciones"].ToString();
                            else if (column.ColumnName == "TotalDeducciones") CFDIV32Actual.ComplementoNomina.TotalDeducciones = table.Rows[0]["TotalDeducciones"].ToString();
                            else if (column.ColumnName == "TotalOtrosPagos") CFDIV32Actual.ComplementoNomina.TotalOtrosPagos = table.Rows[0]["TotalOtrosPagos"].ToString();
                        }
                    }
                    // Percepcion
                    else if (table.TableName == "Percepcion")
                    {
                        // The list is replaced here, so if more than one Percepcion table
                        // appeared, only the rows of the last one would remain.
                        CFDIV32Actual.ComplementoNomina.Percepciones.Percepcion = new System.Collections.Generic.List<CFDIV32NominaPercepcion>();
                        foreach (DataRow row in table.Rows)
                        {
                            m_percepcionV32 = new CFDIV32NominaPercepcion();
                            foreach (DataColumn column in table.Columns)
                            {
                                if (column.ColumnName == "TipoPercepcion") m_percepcionV32.TipoPercepcion = row["TipoPercepcion"].ToString();
                                if (column.ColumnName == "Clave") m_percepcionV32.Clave = row["Clave"].ToString();
                                if (column.ColumnName == "Concepto") m_percepcionV32.Concepto = row["Concepto"].ToString();
                                if (column.ColumnName == "ImporteGravado") m_percepcionV32.ImporteGravado = row["ImporteGravado"].ToString();
                                if (column.ColumnName == "ImporteExento") m_percepcionV32.ImporteExento = row["ImporteExento"].ToString();
                            }
                            CFDIV32Actual.ComplementoNomina.Percepciones.Percepcion.Add(m_percepcionV32);
                        }
                    }
                    // Horas extra de la percepcion
                    else if (table.TableName == "HorasExtra")
                    {
                        // Every HorasExtra row is attached to each perception whose TipoPercepcion
                        // is 019; with two such perceptions, both receive the full set of rows.
                        foreach (CFDIV32NominaPercepcion p in CFDIV32Actual.ComplementoNomina.Percepciones.Percepcion)
                        {
                            if (p.TipoPercepcion == "019")
                            {
                                p.HorasExtra = new System.Collections.Generic.List<CFDIV32NominaHorasExtra>();
                                foreach (DataRow row in table.Rows)
                                {
                                    m_horasextraV32 = new CFDIV32NominaHorasExtra();
                                    foreach (DataColumn column in table.Columns)
                                    {
                                        if (column.ColumnName == "Dias") m_horasextraV32.Dias = row["Dias"].ToString();
                                        if (column.ColumnName == "TipoHoras") m_horasextraV32.TipoHoras = row["TipoHoras"].ToString();
                                        if (column.ColumnName == "HorasExtra") m_horasextraV32.HorasExtra = row["HorasExtra"].ToString();
                                        if (column.ColumnName == "ImportePagado") m_horasextraV32.ImportePagado = row["ImportePagado"].ToString();                                        
                                    }
                                    p.HorasExtra.Add(m_horasextraV32);
                                }
                            }
                        }
                    }
                    // Jubilaciones, Pensiones, Retiro
                    else if(table.TableName=="JubilacionPensionRetiro")
                    {
                        // The object is created even when no perception matches. Its fields are
                        // filled from Rows[0] only when a perception of type 039 or 044 exists,
                        // once per matching perception, with the same values each time.
                        CFDIV32Actual.ComplementoNomina.Percepciones.JubilacionPensionRetiro = new CFDIV32JubilacionPensionRetiro();
                        foreach (CFDIV32NominaPercepcion p in CFDIV32Actual.ComplementoNomina.Percepciones.Percepcion)
                        {
                            if (p.TipoPercepcion == "039" || p.TipoPercepcion=="044")
                            {
                                foreach (DataColumn column in table.Columns)
                                {
                                    if (column.ColumnName == "TotalUnaExhibicion") CFDIV32Actual.ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion    = table.Rows[0]["TotalUnaExhibicion"].ToString();
                                    if (column.ColumnName == "TotalParcialidad") CFDIV32Actual.ComplementoNomina.Percepciones.JubilacionPensionRetiro.TotalParcialidad         = table.Rows[0]["TotalParcialidad"].ToString();
                                    if (column.ColumnName == "MontoDiario") CFDIV32Actual.ComplementoNomina.Percepciones.JubilacionPensionRetiro.MontoDiario                 = table.Rows[0]["MontoDiario"].ToString();
                                    if (column.ColumnName == "IngresoAcumulable") CFDIV32Actual.ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoAcumulable       = table.Rows[0]["IngresoAcumulable"].ToString();
                                    if (column.ColumnName == "IngresoNoAcumulable") CFDIV32Actual.ComplementoNomina.Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable   = table.Rows[0]["IngresoNoAcumulable"].ToString();
                                }
                            }
                        }
                    }
                    // Separacion Indemnización
                    else if (table.TableName == "SeparacionIndemnizacion")
                    {
                        // Follows the same pattern for perception types 022, 023 and 025.
                        CFDIV32Actual.ComplementoNomina.Percepciones.SeparacionIndemnizacion = new CFDIV32SeparacionIndemnizacion();
                        foreach (CFDIV32NominaPercepcion p in CFDIV32Actual.ComplementoNomina.Percepciones.Percepcion)
                        {
                            if (p.TipoPercepcion == "022" || p.TipoPercepcion=="023" || p.TipoPercepcion=="025")
                            {
                                foreach (DataColumn column in table.Columns)
                                {
                                    if (column.ColumnName == "TotalPagado")           CFDIV32Actual.ComplementoNomina.Percepciones.SeparacionIndemnizacion.TotalPagado          = table.Rows[0]["TotalPagado"].ToString();
                                    if (column.ColumnName == "NumAñosServicio")       CFDIV32Actual.ComplementoNomina.Percepciones.SeparacionIndemnizacion.NumAñosServicio      = table.Rows[0]["NumAñosServicio"].ToString();
                                    if (column.ColumnName == "UltimoSueldoMensOrd")   CFDIV32Actual.ComplementoNomina.Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd  = table.Rows[0]["UltimoSueldoMensOrd"].ToString();
                                    if (column.ColumnName == "IngresoAcumulable")     CFDIV32Actual.ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoAcumulable    = table.Rows[0]["IngresoAcumulable"].ToString();
                                    if (column.ColumnName == "IngresoNoAcumulable")   CFDIV32Actual.ComplementoNomina.Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable  = table.Rows[0]["IngresoNoAcumulable"].ToString();
                                }
                            }
                        }
                    }
                    //*******************************************************************
                    // Deducciones
                    else if (table.TableName == "Deducciones")
                    {
                        // Creates the Deducciones object that the Deduccion branch dereferences.
                        CFDIV32Actual.ComplementoNomina.Deducciones = new CFDIV32NominaDeducciones();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (column.ColumnName == "TotalOtrasDeducciones") CFDIV32Actual.ComplementoNomina.Deducciones.TotalOtrasDeducciones = table.Rows[0]["TotalOtrasDeducciones"].ToString();
                            else if (column.ColumnName == "TotalImpuestosRetenidos") CFDIV32Actual.ComplementoNomina.Deducciones.TotalImpuestosRetenidos = table.Rows[0]["TotalImpuestosRetenidos"].ToString();
                        }
                    }
                    // Deduccion
                    else if (table.TableName == "Deduccion")
                    {
                        // Depends on the Deducciones branch having run earlier in the loop.
                        CFDIV32Actual.ComplementoNomina.Deducciones.Deduccion = new System.Collections.Generic.List<CFDIV32NominaDeduccion>();
                        foreach (DataRow row in table.Rows)
                        {
                            m_deduccionV32 = new CFDIV32NominaDeduccion();
                            foreach (DataColumn column in table.Columns)
                            {
                                if (column.ColumnName == "TipoDeduccion") m_deduccionV32.TipoDeduccion = row["TipoDeduccion"].ToString();
                                if (column.ColumnName == "Clave") m_deduccionV32.Clave = row["Clave"].ToString();
                                if (column.ColumnName == "Concepto") m_deduccionV32.Concepto = row["Concepto"].ToString();
                                if (column.ColumnName == "Importe") m_deduccionV32.Importe = row["Importe"].ToString();
                            }
                            CFDIV32Actual.ComplementoNomina.Deducciones.Deduccion.Add(m_deduccionV32);
                        }
                    }
                    // Otro Pago
                    else if (table.TableName == "OtroPago")
                    {
                        // Each OtroPago row becomes one entry in a newly created list.
                        CFDIV32Actual.ComplementoNomina.OtrosPagos = new System.Collections.Generic.List<CFDIV32NominaOtroPago>();
                        foreach (DataRow row in table.Rows)
                        {
                            m_otropagoV32 = new CFDIV32NominaOtroPago();
                            foreach (DataColumn column in table.Columns)
                            {
                                if (column.ColumnName == "TipoOtroPago") m_otropagoV32.TipoOtroPago = row["TipoOtroPago"].ToString();
                                if (column.ColumnName == "Clave") m_otropagoV32.Clave = row["Clave"].ToString();
                                if (column.ColumnName == "Concepto") m_otropagoV32.Concepto = row["Concepto"].ToString();
                                if (column.ColumnName == "Importe") m_otropagoV32.Importe = row["Importe"].ToString();
                            }
                            CFDIV32Actual.ComplementoNomina.OtrosPagos.Add(m_otropagoV32);
                        }
                    }
                    else if (table.TableName == "SubsidioAlEmpleo")
                    {
                        // Recorremos para los OtroPago
                        foreach (CFDIV32NominaOtroPago f in CFDIV32Actual.ComplementoNomina.OtrosPagos)
                        {
                            // Para el de subsidio al empleo
                            if(f.TipoOtroPago=="002")
                            {
                                // Each other-payment of type 002 gets a new subsidy object filled
                                // from Rows[0] of this table, so all such payments receive the
                                // same SubsidioCausado.
                                f.SubsidioAlEmpleo=new CFDIV32SubsidioAlEmpleo();
                                foreach (DataColumn column in table.Columns)
                                {
                                    if (column.ColumnName=="SubsidioCausado") f.SubsidioAlEmpleo.SubsidioCausado=table.Rows[0]["SubsidioCausado"].ToString();
                                }
                            }
                        }
                    }
                    else if (table.TableName == "CompensacionSaldosAFavor")
                    {
                        // Recorremos para los OtroPago
                        foreach (CFDIV32NominaOtroPago f in CFDIV32Actual.ComplementoNomina.OtrosPagos)
                        {
                            // Para el de si es tipo otro pago 004
                            if(f.TipoOtroPago=="004")
                            {
                                // Each other-payment of type 004 gets a new compensation object
                                // filled from Rows[0] of this table.
                                f.CompensacionSaldosAFavor=new CFDIV32CompensacionSaldosAFavor();
                                foreach (DataColumn column in table.Columns)
                                {
                                        if (column.ColumnName=="SaldoAFavor") f.CompensacionSaldosAFavor.SaldoAFavor=table.Rows[0]["SaldoAFavor"].ToString();
                                        if (column.ColumnName=="Año") f.CompensacionSaldosAFavor.Año=table.Rows[0]["Año"].ToString();
                                        if (column.ColumnName=="RemanenteSalFav") f.CompensacionSaldosAFavor.RemanenteSalFav=table.Rows[0]["RemanenteSalFav"].ToString();
                                }                                
                            }
                        }
                    }
                    //*******************************************************************
                    // Incapacidades
                    else if (table.TableName == "Incapacidad")
                    {
                        // Each Incapacidad row becomes one entry in a newly created list.
                        CFDIV32Actual.ComplementoNomina.Incapacidades = new System.Collections.Generic.List<CFDIV32NominaIncapacidad>();
                        foreach (DataRow row in table.Rows)
                        {
                            m_incapacidadV32 = new CFDIV32NominaIncapacidad();
                            foreach (DataColumn column in table.Columns)
                            {
                                if (column.ColumnName == "DiasIncapacidad") m_incapacidadV32.DiasIncapacidad = row["DiasIncapacidad"].ToString();
                                if (column.ColumnName == "TipoIncapacidad") m_incapacidadV32.TipoIncapacidad = row["TipoIncapacidad"].ToString();
                                if (column.ColumnName == "ImporteMonetario") m_incapacidadV32.ImporteMonetario = row["ImporteMonetario"].ToString();
                            }
                            CFDIV32Actual.ComplementoNomina.Incapacidades.Add(m_incapacidadV32);
                        }
                    }
                    //*******************************************************************
                    // Timbre fiscal digital
                    else if (table.TableName == "TimbreFiscalDigital")
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            // Stamp fields come from the first row. selloSAT is tested with a
                            // separate if outside the else-if chain; since the column names
                            // differ, the result is the same.
                            if (column.ColumnName == "selloCFD") CFDIV32Actual.Complemento.selloCFD = table.Rows[0]["selloCFD"].ToString();
                            else if (column.ColumnName == "FechaTimbrado") CFDIV32Actual.Complemento.FechaTimbrado = table.Rows[0]["FechaTimbrado"].ToString();
                            else if (column.ColumnName == "UUID") CFDIV32Actual.Complemento.UUID = table.Rows[0]["UUID"].ToString();
                            else if (column.ColumnName == "noCertificadoSAT") CFDIV32Actual.Complemento.noCertificadoSAT = table.Rows[0]["noCertificadoSAT"].ToString();
                            else if (column.ColumnName == "version") CFDIV32Actual.Complemento.version = table.Rows[0]["version"].ToString();
                            if (column.ColumnName == "selloSAT") CFDIV32Actual.Complemento.selloSAT = table.Rows[0]["selloSAT"].ToString();
                        }
                    }
                }
                // Returns true once every table has been walked, even when none of the known names
                // appeared.
                return true;
            }
            catch (Exception ex)
            {
                // After the message the caller aborts the whole report, since this method returns
                // false.
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }            
        }

        private void t_fecha_inicio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the start date moves focus to the end date, which also fires the start
            // box's Leave handler.
            if ((Char)Keys.Enter == e.KeyChar) t_fecha_fin.Focus();
        }

        private void t_fecha_fin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the end date moves focus to Aceptar, where a further Enter clicks the
            // button, so the filter can be completed from the keyboard.
            if ((Char)Keys.Enter == e.KeyChar) b_aceptar.Focus();
        }
    }
}
