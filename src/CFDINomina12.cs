/*
 * Holds a payroll complement as strings, lists and child nodes, and turns that data into three
 * outputs: DataTables for display, a pipe-delimited original string, and the XML element text.
 * ValidaComplemento checks cross-field rules in a fixed order and stops at the first failure,
 * storing its message and, if asked, showing it in a dialog. The two generators do not call
 * ValidaComplemento, so validation is a separate step taken before them. Throughout, an empty
 * string means an attribute is absent and a null reference means a child node or list is absent.
 * The top-level Incapacidades list is shared by percepción 014 and deducción 006 in both the
 * tables and the validation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldeRia
{
    /// <summary>
    /// Public fields are filled from outside and read by every method here; the methods only read
    /// them, so any of the outputs can be produced repeatedly from the same state.
    /// </summary>
    public class CFDINomina12
    {
        //http://www.sat.gob.mx/fichas_tematicas/factura_electronica/Paginas/complementofiscaldenomina.aspx

        #region "Atributos Comprobante"
        
        public string Version = "1.2";                         //0.1
        /// <summary>
        /// ValidaComplemento applies periodicity rules only when this is "O" or "E"; any other
        /// value skips both of those checks and is written to the outputs unchanged.
        /// </summary>
        public string TipoNomina = "O";                       // 0.*
        /// <summary>
        /// Dates are kept as text and written verbatim to the original string and the XML.
        /// ValidaComplemento parses the initial and final dates with Convert.ToDateTime, which
        /// follows the current culture.
        /// </summary>
        public string FechaPago = "";
        public string FechaInicialPago = "";
        public string FechaFinalPago = "";
        /// <summary>
        /// NumDiasPagados is emitted in both outputs with no emptiness test, so an empty value
        /// still produces an empty pipe field and an empty attribute.
        /// </summary>
        public string NumDiasPagados = "";
        /// <summary>
        /// The three totals are emitted only when they are non-empty and their matching node or
        /// list is non-null. Validation rejects a non-empty total whose node is null, but not the
        /// reverse.
        /// </summary>
        public string TotalPercepciones = "";                //0.1
        public string TotalDeducciones = "";                 //0.1
        public string TotalOtrosPagos = "";                  //0.1            

        #endregion

        #region "Elementos Comprobante"

        /// <summary>
        /// When null, neither the Emisor element nor any emisor field is produced. Validation
        /// requires it, with a RegistroPatronal, whenever TipoContrato parses to 1 through 8.
        /// </summary>
        public CFDIV32NominaEmisor EmisorNomina;          //0.1
        /// <summary>
        /// Created eagerly because ValidaComplemento and both generators read its properties with
        /// no null test.
        /// </summary>
        public CFDIV32NominaReceptor ReceptorNomina = new CFDIV32NominaReceptor(); //0.1
        /// <summary>
        /// When set, its Percepcion list is enumerated by ValidaComplemento and both generators
        /// without a null test, so that list needs to exist whenever this node does.
        /// </summary>
        public CFDIV32NominaPercepciones Percepciones;    //0.1
        /// <summary>
        /// When set, its Deduccion list is enumerated by ValidaComplemento and both generators
        /// without a null test.
        /// </summary>
        public CFDIV32NominaDeducciones Deducciones;       //0.1
        /// <summary>
        /// Null means no OtrosPagos element; an empty but non-null list still yields an empty
        /// OtrosPagos wrapper in the XML.
        /// </summary>
        public List<CFDIV32NominaOtroPago> OtrosPagos;       //0.*
        /// <summary>
        /// Kept at the top level rather than under a percepción or deducción, so every 014
        /// percepción and every 006 deducción refers to the whole list.
        /// </summary>
        public List<CFDIV32NominaIncapacidad> Incapacidades;       //0.*

        /// <summary>
        /// Holds the message of the last failing check. It is overwritten by each failing
        /// ValidaComplemento call and left as it was when the call returns true.
        /// </summary>
        string m_mensajeerror;

        #endregion

        #region "Tablas Percepciones"
        /// <summary>
        /// Builds one row per percepción, with Importe derived from the two amounts and Concepto
        /// extended with complement details on extra lines. It returns an empty table when
        /// Percepciones or its list is null.
        /// </summary>
        public System.Data.DataTable PercepcionesTabla()
        {
            // The typed table supplies the columns Tipo, Clave, Concepto, ImporteGravado,
            // ImporteExento and Importe; the deduction and other-payment tables reuse this same
            // table type.
            DataSet1.percepcionesDataTable t = new DataSet1.percepcionesDataTable();
            if (Percepciones != null)
            {
                if (Percepciones.Percepcion != null)
                {
                    foreach (CFDIV32NominaPercepcion p in Percepciones.Percepcion)
                    {
                        System.Data.DataRow rn = t.NewRow();
                        rn["Tipo"] = p.TipoPercepcion;
                        rn["Clave"] = p.Clave;
                        rn["Concepto"] = p.Concepto;
                        rn["ImporteGravado"] = Convert.ToDouble((p.ImporteGravado != "" ? p.ImporteGravado : "0"));
                        rn["ImporteExento"] = Convert.ToDouble((p.ImporteExento != "" ? p.ImporteExento : "0"));
                        // Importe is the sum of both amounts, each taken as zero when empty. For
                        // example, gravado "300" and exento "" give 300 + 0 = 300.
                        rn["Importe"] = Convert.ToDouble((p.ImporteGravado != "" ? p.ImporteGravado : "0")) + Convert.ToDouble((p.ImporteExento != "" ? p.ImporteExento : "0"));

                        #region "Complementos"
                        // Only the first matching branch runs. Types without a branch keep
                        // Concepto exactly as given.
                        if (p.TipoPercepcion == "019")
                        {
                            if (p.HorasExtra != null)
                            {
                                // Each entry adds one line. A concept "Horas extra" with Dias=2,
                                // TipoHoras "01", HorasExtra=4 and ImportePagado=500 becomes
                                // "Horas extra\n -Dias=2 TipoHoras=Dobles HorasExtra=4
                                // ImportePagado=500".
                                foreach (CFDIV32NominaHorasExtra he in p.HorasExtra)
                                {
                                    rn["Concepto"] = rn["Concepto"] + "\n";
                                    rn["Concepto"] = rn["Concepto"] + " -Dias=" + he.Dias;
                                    // A TipoHoras code other than 01, 02 or 03 adds no label, but
                                    // the days, hours and amount are still appended.
                                    if (he.TipoHoras == "01") rn["Concepto"] = rn["Concepto"] + " TipoHoras=Dobles";
                                    if (he.TipoHoras == "02") rn["Concepto"] = rn["Concepto"] + " TipoHoras=Triples";
                                    if (he.TipoHoras == "03") rn["Concepto"] = rn["Concepto"] + " TipoHoras=Simples";
                                    rn["Concepto"] = rn["Concepto"] + " HorasExtra=" + he.HorasExtra;
                                    rn["Concepto"] = rn["Concepto"] + " ImportePagado=" + he.ImportePagado;
                                }
                            }
                        }
                        else if (p.TipoPercepcion == "014")
                        {
                            // Every incapacity in the top-level list is appended, not only those
                            // linked to this row. The text matches what DeduccionesTabla appends
                            // for deducción 006.
                            if (Incapacidades != null)
                            {
                                foreach (CFDIV32NominaIncapacidad i in Incapacidades)
                                {
                                    rn["Concepto"] = rn["Concepto"] + "\n";
                                    rn["Concepto"] = rn["Concepto"] + "  -DiasIncapacidad=" + i.DiasIncapacidad;
                                    if (i.TipoIncapacidad == "01") rn["Concepto"] = rn["Concepto"] + " TipoIncapacidad=Riesgo de trabajo";
                                    if (i.TipoIncapacidad == "02") rn["Concepto"] = rn["Concepto"] + " TipoIncapacidad=Enfermedad en general";
                                    if (i.TipoIncapacidad == "03") rn["Concepto"] = rn["Concepto"] + " TipoIncapacidad=Maternidad";
                                    rn["Concepto"] = rn["Concepto"] + " ImporteMonetario=" + i.ImporteMonetario;
                                }
                            }
                        }
                        else if (p.TipoPercepcion == "039")
                        {
                            // Both 039 and 044 read the single JubilacionPensionRetiro node. 039
                            // shows TotalUnaExhibicion and 044 shows TotalParcialidad and
                            // MontoDiario, and both show the two income fields. Nothing is
                            // appended when the node is null.
                            if (Percepciones.JubilacionPensionRetiro != null)
                            {
                                rn["Concepto"] = rn["Concepto"] + "\n";
                                rn["Concepto"] = rn["Concepto"] + "TotalUnaExhibicion=" + Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion;
                                rn["Concepto"] = rn["Concepto"] + " IngresoAcumulable=" + Percepciones.JubilacionPensionRetiro.IngresoAcumulable;
                                rn["Concepto"] = rn["Concepto"] + " IngresoNoAcumulable=" + Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable;
                            }
                        }
                        else if (p.TipoPercepcion == "044")
                        {
                            if (Percepciones.JubilacionPensionRetiro != null)
                            {
                                rn["Concepto"] = rn["Concepto"] + "\n";
                                rn["Concepto"] = rn["Concepto"] + "TotalParcialidad=" + Percepciones.JubilacionPensionRetiro.TotalParcialidad;
                                rn["Concepto"] = rn["Concepto"] + " MontoDiario=" + Percepciones.JubilacionPensionRetiro.MontoDiario;
                                rn["Concepto"] = rn["Concepto"] + " IngresoAcumulable=" + Percepciones.JubilacionPensionRetiro.IngresoAcumulable;
                                rn["Concepto"] = rn["Concepto"] + " IngresoNoAcumulable=" + Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable;
                            }
                        }
                        else if (p.TipoPercepcion == "022" || p.TipoPercepcion == "023" || p.TipoPercepcion == "025")
                        {
                            // The three types share one SeparacionIndemnizacion node, so every row
                            // of these types shows the same five values. Nothing is appended when
                            // the node is null.
                            if (Percepciones.SeparacionIndemnizacion != null)
                            {
                                rn["Concepto"] = rn["Concepto"] + "\n";
                                rn["Concepto"] = rn["Concepto"] + "TotalPagado=" + Percepciones.SeparacionIndemnizacion.TotalPagado;
                                rn["Concepto"] = rn["Concepto"] + " NumAñosServicio=" + Percepciones.SeparacionIndemnizacion.NumAñosServicio;
                                rn["Concepto"] = rn["Concepto"] + " UltimoSueldoMensOrd=" + Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd;
                                rn["Concepto"] = rn["Concepto"] + " IngresoAcumulable=" + Percepciones.SeparacionIndemnizacion.IngresoAcumulable;
                                rn["Concepto"] = rn["Concepto"] + " IngresoNoAcumulable=" + Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable;
                            }
                        }
                        #endregion

                        // The row is added only after Concepto is complete.
                        t.Rows.Add(rn);
                    }
                }
            }
            return t;
        }
        #endregion

        #region "Tabla Deducciones"
        /// <summary>
        /// Uses the percepciones table type. Only Importe is filled; the ImporteGravado and
        /// ImporteExento columns are left unset on these rows.
        /// </summary>
        public System.Data.DataTable DeduccionesTabla()
        {
            DataSet1.percepcionesDataTable t = new DataSet1.percepcionesDataTable();
            if (Deducciones != null)
            {
                if (Deducciones.Deduccion != null)
                {
                    foreach (CFDIV32NominaDeduccion p in Deducciones.Deduccion)
                    {
                        System.Data.DataRow rn = t.NewRow();
                        rn["Tipo"] = p.TipoDeduccion;
                        rn["Clave"] = p.Clave;
                        rn["Concepto"] = p.Concepto;
                        // An empty Importe is taken as zero, so a row with no amount shows 0
                        // instead of failing the parse.
                        rn["Importe"] = Convert.ToDouble((p.Importe != "" ? p.Importe : "0"));

                        #region "Complementos"
                        // A 006 row lists every incapacity from the top-level list, using the same
                        // text format as percepción 014.
                        if (p.TipoDeduccion == "006")
                        {
                            if (Incapacidades != null)
                            {
                                foreach (CFDIV32NominaIncapacidad i in Incapacidades)
                                {
                                    rn["Concepto"] = rn["Concepto"] + "\n";
                                    rn["Concepto"] = rn["Concepto"] + "  -DiasIncapacidad=" + i.DiasIncapacidad;
                                    if (i.TipoIncapacidad == "01") rn["Concepto"] = rn["Concepto"] + " TipoIncapacidad=Riesgo de trabajo";
                                    if (i.TipoIncapacidad == "02") rn["Concepto"] = rn["Concepto"] + " TipoIncapacidad=Enfermedad en general";
                                    if (i.TipoIncapacidad == "03") rn["Concepto"] = rn["Concepto"] + " TipoIncapacidad=Maternidad";
                                    rn["Concepto"] = rn["Concepto"] + " ImporteMonetario=" + i.ImporteMonetario;
                                }
                            }
                        }
                        #endregion

                        t.Rows.Add(rn);
                    }
                }
            }
            return t;
        }
        #endregion

        #region "Tabla Otros Pagos"
        /// <summary>
        /// OtrosPagos is itself the list, so a single null test is enough before the rows are
        /// built.
        /// </summary>
        public System.Data.DataTable OtrosPagosTabla()
        {
            DataSet1.percepcionesDataTable t = new DataSet1.percepcionesDataTable();
            if (OtrosPagos != null)
            {
                foreach (CFDIV32NominaOtroPago p in OtrosPagos)
                {
                    System.Data.DataRow rn = t.NewRow();
                    rn["Tipo"] = p.TipoOtroPago;
                    rn["Clave"] = p.Clave;
                    rn["Concepto"] = p.Concepto;
                    rn["Importe"] = Convert.ToDouble((p.Importe != "" ? p.Importe : "0"));
                    // The row is added before its complement text is appended; rn still refers to
                    // the row now in the table, so the later changes to Concepto appear in the
                    // returned table.
                    t.Rows.Add(rn);
                     

                    #region "Complementos"
                    // Type 002 appends SubsidioCausado and type 004 appends the three compensation
                    // values. Each is skipped when its node is null.
                    if (p.TipoOtroPago == "002")
                    {
                        if (p.SubsidioAlEmpleo != null)
                        {
                            rn["Concepto"] = rn["Concepto"] + "\n";
                            rn["Concepto"] = rn["Concepto"] + "  SubsidioCausado=" + p.SubsidioAlEmpleo.SubsidioCausado;
                        }
                    }
                    else if (p.TipoOtroPago == "004")
                    {
                        if (p.CompensacionSaldosAFavor != null)
                        {
                            rn["Concepto"] = rn["Concepto"] + "\n";
                            rn["Concepto"] = rn["Concepto"] + "  SaldoAFavor=" + p.CompensacionSaldosAFavor.SaldoAFavor;
                            rn["Concepto"] = rn["Concepto"] + " Año=" + p.CompensacionSaldosAFavor.Año;
                            rn["Concepto"] = rn["Concepto"] + " RemanenteSalFav=" + p.CompensacionSaldosAFavor.RemanenteSalFav;
                        }
                    }
                    #endregion


                }
            }
            return t;
        }
        #endregion

    #region "Funciones y Util"

    /// <summary>
    /// Escapes the five XML special characters for use inside double-quoted attributes. "&amp;" is
    /// replaced first so the entities added afterwards are not escaped again: "A&amp;B&lt;C"
    /// becomes "A&amp;amp;B&amp;lt;C". If "&amp;" went last, "&amp;lt;" would turn into
    /// "&amp;amp;lt;".
    /// </summary>
    public string FormatoCadenaXML(string m_texto)
    {
        string c = "";
        c = m_texto;
        c = c.Replace("&", "&amp;");
        c = c.Replace("\"", "&quot;");
        c = c.Replace("<", "&lt;");
        c = c.Replace(">", "&gt;");
        c = c.Replace("'", "&apos;");
        return c;
    }

    /// <summary>
    /// Runs the checks in a fixed order and returns false at the first one that fails, so only that
    /// message is stored and shown. The checks follow the region order: comprobante attributes,
    /// emisor, receptor, percepciones, deducciones, then other payments.
    /// </summary>
    public bool ValidaComplemento(bool m_mostrarmsj)
        {
            #region "Valida Reglas"

            #region "Atributos Comprobante"
            // For ordinary payroll, PeriodicidadPago is parsed as an integer, so "04" gives 4 and
            // passes, while "99" fails. Convert.ToInt32 throws FormatException on an empty or
            // non-numeric string.
            if (TipoNomina == "O")
            {
                if (1 > Convert.ToInt32(ReceptorNomina.PeriodicidadPago) || Convert.ToInt32(ReceptorNomina.PeriodicidadPago) > 9)
                {
                    m_mensajeerror = "Cuando el tipo de nómina sea Ordinaria el tipo de periodicidad de pago debe estar entre las claves 01 al 09.";
                    // Each failure follows this pattern: store the message first, show a dialog
                    // captioned with Globales.mp_titulo only when m_mostrarmsj is true, then
                    // return false.
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
            }
            // For extraordinary payroll, only a periodicity that parses to exactly 99 passes.
            if (TipoNomina == "E")
            {
                if (Convert.ToInt32(ReceptorNomina.PeriodicidadPago) != 99)
                {
                    m_mensajeerror = "Cuando el tipo de nómina sea Extraordinaria el tipo de periodicidad de pago debe ser el 99.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
            }

            // The three date fields are tested for emptiness before the parsing comparison below,
            // so that comparison never receives an empty string.
            if (FechaPago == "")
            {
                m_mensajeerror = "Debe indicar la fecha de pago de la nómina.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }
            if (FechaInicialPago == "")
            {
                m_mensajeerror = "Debe indicar la fecha inicial de pago de la nómina.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }
            if (FechaFinalPago == "")
            {
                m_mensajeerror = "Debe indicar la fecha final de pago de la nómina.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }

            // The comparison uses the parsed DateTime values, so equal initial and final dates
            // pass.
            if (Convert.ToDateTime(FechaInicialPago) > Convert.ToDateTime(FechaFinalPago))
            {
                m_mensajeerror = "La fecha inicial de pago no puede ser mayor a la fecha final de pago.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }

            // Deductions alone do not satisfy this rule; at least one of the percepciones or
            // other-payment totals must be present.
            if (TotalPercepciones == "" && TotalOtrosPagos == "")
            {
                m_mensajeerror = "Por lo menos debe tener registrado una percepcion o algún otro pago en la nómina.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }

            // These three checks run in one direction only: a non-empty total with no node fails,
            // while a node with an empty total passes.
            if (Percepciones == null && TotalPercepciones != "")
            {
                m_mensajeerror = "Si el nodo percepciones no existe, el atributo Nómina.TotalPercepciones no debe existir.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }
            if (Deducciones == null && TotalDeducciones != "")
            {
                m_mensajeerror = "Si el nodo Deducciones no existe, el valor de Nómina.TotalDeducciones, no debe existir.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }
            if (OtrosPagos == null && TotalOtrosPagos != "")
            {
                m_mensajeerror = "Si el nodo OtrosPagos no existe, el valor de Nómina.TotalOtrosPagos, no debe existir.";
                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                return false;
            }

            #endregion

            #region "Nodo Emisor"
            // TipoContrato parsing to 1 through 8 requires an Emisor with a RegistroPatronal.
            if (1 <= Convert.ToInt32(ReceptorNomina.TipoContrato) && Convert.ToInt32(ReceptorNomina.TipoContrato) <= 8)
            {
                // The || short-circuits, so RegistroPatronal is read only when EmisorNomina is
                // non-null.
                if (EmisorNomina == null || EmisorNomina.RegistroPatronal == "")
                {
                    m_mensajeerror = "Si el atributo TipoContrato está entre las claves 01 al 08, debe indicar también el atributo Nómina.Emisor.RegistroPatronal.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
            }

            // Once a RegistroPatronal exists, five receptor fields become mandatory. They are
            // tested in the order written, and the first empty one is reported.
            if (EmisorNomina != null && EmisorNomina.RegistroPatronal != "")
            {
                if (ReceptorNomina.NumSeguridadSocial == "")
                {
                    m_mensajeerror = "Si existe el atributo RegistroPatronal, también debe indicar el atributo Nómina.Receptor.NumSeguridadSocial.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
                if (ReceptorNomina.FechaInicioRelLaboral == "")
                {
                    m_mensajeerror = "Si existe el atributo RegistroPatronal, también debe indicar el atributo Nómina.Receptor.FechaInicioRelLaboral.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
                if (ReceptorNomina.Antigüedad == "")
                {
                    m_mensajeerror = "Si existe el atributo RegistroPatronal, también debe indicar el atributo Nómina.Receptor.Antigüedad.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
                if (ReceptorNomina.RiesgoPuesto == "")
                {
                    m_mensajeerror = "Si existe el atributo RegistroPatronal, también debe indicar el atributo Nómina.Receptor.RiesgoPuesto.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
                if (ReceptorNomina.SalarioDiarioIntegrado == "")
                {
                    m_mensajeerror = "Si existe el atributo RegistroPatronal, también debe indicar el atributo Nómina.Receptor.SalarioDiarioIntegrado.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
            }
            #endregion

            #region "Nodo Receptor"

            // FechaFinalPago is known to be non-empty here because of the earlier check, so both
            // values can be parsed. A start date equal to FechaFinalPago passes.
            if (ReceptorNomina.FechaInicioRelLaboral != "")
            {
                if (Convert.ToDateTime(ReceptorNomina.FechaInicioRelLaboral) > Convert.ToDateTime(FechaFinalPago))
                {
                    m_mensajeerror = "El atributo Nómina.Receptor.FechaInicioRelLaboral, debe ser menor o igual al atributo FechaFinalPago.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }

                // Antigüedad is required whenever FechaInicioRelLaboral is present, whether or not
                // a RegistroPatronal exists.
                if (ReceptorNomina.Antigüedad == "")
                {
                    m_mensajeerror = "Cuando existe el atributo Nómina.Receptor.FechaInicioRelLaboral, también debe indicar el atributo Nómina.Receptor.Antigüedad.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
            }
            //Valida "TipoRegimen o TipoContrato
            if (1 <= Convert.ToInt32(ReceptorNomina.TipoContrato) && Convert.ToInt32(ReceptorNomina.TipoContrato) <= 8)
            {
                // This is an exact string match, so "2" does not count as "02" even though it
                // would pass the numeric range check on the line above.
                if (ReceptorNomina.TipoRegimen != "02" && ReceptorNomina.TipoRegimen != "03" && ReceptorNomina.TipoRegimen != "04")
                {
                    m_mensajeerror = "Empleado: Si el atributo TipoContrato tiene una clave entre los valores 01 al 08 del catálogo c_TipoContrato entonces el atributo Nómina.Receptor.TipoRegimen debe ser 02, 03 ó 04.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
            }
            // Applies when TipoContrato parses to 9 or more. A TipoContrato of 0 or below falls in
            // neither this range nor the 1 to 8 range, so TipoRegimen goes unchecked for it.
            if (!(Convert.ToInt32(ReceptorNomina.TipoContrato) < 9))
            {
                // Here TipoRegimen is compared numerically, so "5" and "05" both pass, while "02"
                // fails when TipoContrato is "09".
                if (5 > Convert.ToInt32(ReceptorNomina.TipoRegimen) || Convert.ToInt32(ReceptorNomina.TipoRegimen) > 99)
                {
                    m_mensajeerror = "Si el atributo TipoContrato tiene un valor 09 ó superior entonces el atributo Nómina.Receptor.TipoRegimen debe ser 05 hasta el 99.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
            }

            // An empty CuentaBancaria skips all account and bank checks.
            if (ReceptorNomina.CuentaBancaria != "")
            {
                // Only lengths 10, 11, 16 and 18 are accepted; the characters themselves are not
                // checked.
                if (ReceptorNomina.CuentaBancaria.Length != 10 && ReceptorNomina.CuentaBancaria.Length != 11 && ReceptorNomina.CuentaBancaria.Length != 16 && ReceptorNomina.CuentaBancaria.Length != 18)
                {
                    m_mensajeerror = "El atributo CuentaBancaria debe tener una longitud de 10, 11, 16 ó 18 posiciones.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
                // An 18-character account must come with an empty Banco.
                if (ReceptorNomina.CuentaBancaria.Length == 18 && ReceptorNomina.Banco != "")
                {
                    m_mensajeerror = "Si se registra una cuenta CLABE (número con 18 posiciones), el atributo Banco no debe existir.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
                // Accounts of 10, 11 or 16 characters need a Banco. Together with the previous
                // check, this means every accepted length decides whether Banco is required or
                // forbidden.
                if ((ReceptorNomina.CuentaBancaria.Length == 10 || ReceptorNomina.CuentaBancaria.Length == 11 || ReceptorNomina.CuentaBancaria.Length == 16))
                {
                    if (ReceptorNomina.Banco == "")
                    {
                        m_mensajeerror = "Si se registra una cuenta de tarjeta de débito(16 caracteres) o una cuenta bancaria(11 caracteres) o un número de teléfono celular(10 caracteres), debe indicar también el banco.";
                        if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        return false;
                    }
                }
            }
            #endregion

            #region "Nodo Percepcion"
            // Each percepción is checked in turn: first the nonzero sum, then its type group, then
            // the 019 and 014 rules. The first failing percepción stops validation.
            if (Percepciones != null)
            {
                //Valida los detalles de cada percepcion
                foreach (CFDIV32NominaPercepcion p in Percepciones.Percepcion)
                {
                    // Empty amounts count as zero, and only an exact sum of zero fails. For
                    // example, gravado "0.00" with exento "" gives 0 and is rejected.
                    if (Convert.ToDouble((p.ImporteGravado != "" ? p.ImporteGravado : "0")) + Convert.ToDouble((p.ImporteExento != "" ? p.ImporteExento : "0")) == 0)
                    {
                        m_mensajeerror = "En cada percepción, la suma de los importes de los atributos ImporteGravado e ImporteExento debe ser mayor que cero.";
                        if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        return false;
                    }

                    // Types 022, 023 and 025 need both the TotalSeparacionIndemnizacion total and
                    // the SeparacionIndemnizacion node.
                    if (p.TipoPercepcion == "022" || p.TipoPercepcion == "023" || p.TipoPercepcion == "025")
                    {
                        if (Percepciones.TotalSeparacionIndemnizacion == "" || Percepciones.SeparacionIndemnizacion == null)
                        {
                            m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 022 ó 023 ó 025, debe existir el atributo TotalSeparacionIndemnizacion y los valores complementarios.";
                            if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            return false;
                        }

                    }
                    else if (p.TipoPercepcion == "039" || p.TipoPercepcion == "044")
                    {
                        // Both types use the one JubilacionPensionRetiro node. As a result, a
                        // complement with both a 039 row and a 044 row cannot pass: 039 needs
                        // TotalParcialidad and MontoDiario empty, while 044 needs them set.
                        if (Percepciones.TotalJubilacionPensionRetiro == "" || Percepciones.JubilacionPensionRetiro == null)
                        {
                            m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 039 ó 044, debe existir el atributo TotalJubilacionPensionRetiro y el elemento JubilacionPensionRetiro.";
                            if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            return false;
                        }

                        #region "Verifica Valores de los Complementos"
                         
                        if (Percepciones.JubilacionPensionRetiro != null)
                        {
                            if (p.TipoPercepcion == "039") //Jubilacion activada
                            {
                                // For 039, TotalUnaExhibicion must be present, and the next check
                                // forbids the two installment fields.
                                if (Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion == "")
                                {
                                    m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 039 debe existir TotalUnaExhibicion, no deben existir TotalParcialidad, MontoDiario.";
                                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                                    return false;
                                }
                                if ((Percepciones.JubilacionPensionRetiro.TotalParcialidad != "" || Percepciones.JubilacionPensionRetiro.MontoDiario != ""))
                                {
                                    m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 039 no deben existir TotalParcialidad, MontoDiario.";
                                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                                    return false;
                                }
                            }
                            if (p.TipoPercepcion == "044") //Pension Jubilacion
                            {
                                // For 044, TotalParcialidad and MontoDiario must both be present,
                                // and TotalUnaExhibicion must be empty.
                                if (Percepciones.JubilacionPensionRetiro.TotalParcialidad == "" || Percepciones.JubilacionPensionRetiro.MontoDiario == "")
                                {
                                    m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 044 deben existir TotalParcialidad, MontoDiario.";
                                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                                    return false;
                                }
                                if ((Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion != ""))
                                {
                                    m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 044 no debe existir TotalUnaExhibicion";
                                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                                    return false;
                                }
                            }
                        }
                        #endregion
                    }
                    else //distintos a los anteriores
                    {
                        // Every other type, including 019 and 014, needs the TotalSueldos
                        // attribute.
                        if (Percepciones.TotalSueldos == "")
                        {
                            m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es distinta de 022, 023, 025, 039 y 044, debe existir el atributo TotalSueldos.";
                            if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            return false;
                        }
                    }
                    //Valida HorasExtras
                    if (p.TipoPercepcion == "019")
                    {
                        // A 019 percepción needs a non-null, non-empty HorasExtra list; the
                        // individual entries are not checked.
                        if (p.HorasExtra == null || p.HorasExtra.Count == 0)
                        {
                            m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 019, debe detallar las horas extra en el elemento HorasExtra.";
                            if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            return false;
                        }
                    }

                    //Valida subsidios por incapacidad 
                    if (p.TipoPercepcion == "014")
                    {
                        // A 014 percepción needs at least one incapacity in the top-level list.
                        if (Incapacidades == null || Incapacidades.Count == 0)
                        {
                            m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 014, debe detallar las incapacidades.";
                            if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            return false;
                        }
                        // Sums ImporteMonetario over all incapacities and skips those with an
                        // empty amount. bContImp records whether any amount was found; when none
                        // was, the equality check below is skipped entirely.
                        double mdbSumaI = 0;
                        bool bContImp = false;
                        foreach (CFDIV32NominaIncapacidad i in Incapacidades)
                        {
                            CFDIV32NominaIncapacidad lcIncapacidad = (CFDIV32NominaIncapacidad)i;
                            if (lcIncapacidad.ImporteMonetario != "")
                            {
                                mdbSumaI = mdbSumaI + Convert.ToDouble((lcIncapacidad.ImporteMonetario != "" ? lcIncapacidad.ImporteMonetario : "0"));
                                bContImp = true;
                            }
                        }

                        if (bContImp == true)
                        {
                            double mdbSumaIncapaPercep = 0;
                            // An empty Exento or Gravado counts as zero, as in the nonzero-sum
                            // check above. The sums are compared rounded to the cent, so 0.1 + 0.2
                            // matches 0.3.
                            mdbSumaIncapaPercep = Convert.ToDouble((p.ImporteExento != "" ? p.ImporteExento : "0")) + Convert.ToDouble((p.ImporteGravado != "" ? p.ImporteGravado : "0"));
                            // Both sides are rounded to two decimals. For example, incapacities of
                            // 100.50 and 49.50 sum to 150.00, which matches gravado "150" with an
                            // empty exento.
                            if (Math.Round(mdbSumaIncapaPercep, 2) != Math.Round(mdbSumaI, 2))
                            {
                                m_mensajeerror = "Si la clave expresada en el atributo TipoPercepcion es 014 (Subsidios por Incapcidad) la suma de los campos ImporteMonetario de cada incapacidad debe ser igual a la suma de los valores ImporteGravado e ImporteExento de la percepción.";
                                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                                return false;
                            }
                        }
                    }
                }
            }

            #endregion

            #region "Deducciones"

            // The two flags on the Deducciones node decide which totals are required; an empty
            // Deduccion list still passes these checks.
            if (Deducciones != null)
            {
                if (Deducciones.m_tieneisr && Deducciones.TotalImpuestosRetenidos == "")
                {
                    m_mensajeerror = "Si existen retenciones debe registrar el atributo TotalImpuestosRetenidos.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }

                // The two flag checks are independent, so both totals may be required at once.
                if (Deducciones.m_tieneotrasdeducciones && Deducciones.TotalOtrasDeducciones == "")
                {
                    m_mensajeerror = "Si existen deducciones que no sean retencion isr debe registrar el atributo TotalOtrasDeducciones.";
                    if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    return false;
                }
                //Valida detalles de las deducciones
                foreach (CFDIV32NominaDeduccion d in Deducciones.Deduccion)
                {
                    //Si existe en las deducciones la numero 006 "Incapacidades" debe existir el elemento incapacidades y entra esta validación
                    if (d.TipoDeduccion == "006")
                    {
                        // A 006 deducción needs a non-empty top-level incapacity list.
                        if (Incapacidades == null || Incapacidades.Count == 0)
                        {
                            m_mensajeerror = "Cuando la clave de la deduccion es 006 - Incapacidades, debe existir el elemento Incapacidades y el atributo Deduccion:Importe debe ser igual a la suma de los nodos Incapacidad:ImporteMonetario..";
                            if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            return false;
                        }
                        // This uses the same incapacity sum as the percepción 014 check, compared
                        // against this deduction's Importe rounded to the cent.
                        double mdbSumaI = 0;
                        bool bContImp = false;
                        foreach (CFDIV32NominaIncapacidad i in Incapacidades)
                        {
                            CFDIV32NominaIncapacidad lcIncapacidad = (CFDIV32NominaIncapacidad)i;
                            if (lcIncapacidad.ImporteMonetario != "")
                            {
                                mdbSumaI = mdbSumaI + Convert.ToDouble((lcIncapacidad.ImporteMonetario != "" ? lcIncapacidad.ImporteMonetario : "0"));
                                bContImp = true;
                            }
                        }
                        if (bContImp == true)
                        {
                            double mdbSumaIncapaDeduc = 0;
                            // d.Importe is parsed with no empty-to-zero substitution, so it must
                            // hold numeric text for this parse.
                            mdbSumaIncapaDeduc = Convert.ToDouble(d.Importe);
                            // The comparison is rounded to the cent. For example, Importe "150"
                            // matches incapacities of 100.50 and 49.50. When a 014 percepción is
                            // also present, both are compared against this same incapacity sum.
                            if (Math.Round(mdbSumaIncapaDeduc, 2) != Math.Round(mdbSumaI, 2))
                            {
                                m_mensajeerror = "Si la clave expresada en el atributo TipoDeduccion es 016 la suma de los campos ImporteMonetario debe ser igual a la suma de los valores Importe de la deducción.";
                                if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                                return false;
                            }
                        }
                    }
                }
            }
            #endregion


            #region "Otros Pagos"

            // Each other payment is checked in one direction only: 004 needs its
            // CompensacionSaldosAFavor node and 002 needs its SubsidioAlEmpleo node. A node
            // attached to a payment of another type is not rejected, and the generators emit it
            // anyway.
            if (OtrosPagos != null)
            {
                //Valida detalles de otros pagos
                foreach (CFDIV32NominaOtroPago d in OtrosPagos)
                {
                    if (d.TipoOtroPago == "004" && d.CompensacionSaldosAFavor == null)
                    {
                        m_mensajeerror = "Si el valor del tipo de otro pago es 004 es obligatorio el nodo CompensacionSaldosAFavor.";
                        if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        return false;
                    }
                    if (d.TipoOtroPago == "002" && d.SubsidioAlEmpleo == null)
                    {
                        m_mensajeerror = "Si el valor de este otro tipo de pago es 002 es obligatorio el nodo SubsidioAlEmpleo.";
                        if (m_mostrarmsj == true) { MessageBox.Show(m_mensajeerror, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        return false;
                    }
                }
            }
            #endregion

            // Reached only after every check passes; m_mensajeerror keeps whatever an earlier
            // failing call left in it.
            return true;
            #endregion
        }

        #endregion

        #region "Van dentro del CFDI"

        /// <summary>
        /// Normalizes a value for the pipe-delimited string. It trims, removes pipes so they cannot
        /// be read as separators, turns LF, TAB and CR into spaces, and collapses whitespace runs.
        /// For example, "  Pago | extra\n\tbono " becomes "Pago extra bono".
        /// </summary>
        public string FormatoCadenaOriginal(string m_texto)
        {
            string c = "";
            c = m_texto.Trim();
            c = c.Replace("|", "");
            c = c.Replace("\x0A", " ");
            c = c.Replace("\x09", " ");
            c = c.Replace("\x0D", " ");
            // The \s+ pattern also matches any other whitespace, so after this step no run of
            // whitespace is longer than one space.
            c = System.Text.RegularExpressions.Regex.Replace(c, @"\s+", " ");
            return c;
        }

        /// <summary>
        /// Builds the original string as "|"-prefixed fields with empty values skipped. For
        /// example, Version "1.2" and TipoNomina "O" begin it as "|1.2|O". Field order matches the
        /// attribute order of GenerarXMLComplemento, so a field moved in one method must be moved
        /// in the other.
        /// </summary>
        public string GeneraCadenaOriginal()
        {
            // The RichTextBox serves only as a text buffer through its Text property; it is
            // disposed once the text has been copied out.
            System.Windows.Forms.RichTextBox m_lcCadena = new System.Windows.Forms.RichTextBox();
            // Each field is preceded by one pipe, so the result starts with "|" and has no
            // trailing pipe.
            m_lcCadena.Text = m_lcCadena.Text + "|" + this.Version;
            m_lcCadena.Text = m_lcCadena.Text + "|" + this.TipoNomina;
            m_lcCadena.Text = m_lcCadena.Text + "|" + this.FechaPago;
            m_lcCadena.Text = m_lcCadena.Text + "|" + this.FechaInicialPago;
            m_lcCadena.Text = m_lcCadena.Text + "|" + this.FechaFinalPago;
            m_lcCadena.Text = m_lcCadena.Text + "|" + this.NumDiasPagados;
            // Each total is added only when its node is non-null and the total is non-empty, the
            // same condition the XML uses.
            if (Percepciones != null)
            {
                if (TotalPercepciones != "") m_lcCadena.Text = m_lcCadena.Text + "|" + this.TotalPercepciones;
            }
            if (Deducciones != null)
            {
                if (TotalDeducciones != "") m_lcCadena.Text = m_lcCadena.Text + "|" + this.TotalDeducciones;
            }
            if (OtrosPagos != null)
            {
                if (TotalOtrosPagos != "") m_lcCadena.Text = m_lcCadena.Text + "|" + this.TotalOtrosPagos;
            }
            
            // The emisor values are appended raw, each only when non-empty.
            if (EmisorNomina != null)
            {
                m_lcCadena.Text += (EmisorNomina.Curp != "" ? "|" + EmisorNomina.Curp : "");
                m_lcCadena.Text += (EmisorNomina.RegistroPatronal != "" ? "|" + EmisorNomina.RegistroPatronal : "");
                m_lcCadena.Text += (EmisorNomina.RfcPatronOrigen != "" ? "|" + (EmisorNomina.RfcPatronOrigen) : "");
            }
             
            // Curp through Antigüedad, and Sindicalizado, are appended raw. TipoContrato and most
            // of the later receptor fields pass through FormatoCadenaOriginal.
            m_lcCadena.Text += (ReceptorNomina.Curp != "" ? "|" + ReceptorNomina.Curp : "");
            m_lcCadena.Text += (ReceptorNomina.NumSeguridadSocial != "" ? "|" + ReceptorNomina.NumSeguridadSocial : "");
            m_lcCadena.Text += (ReceptorNomina.FechaInicioRelLaboral != "" ? "|" + ReceptorNomina.FechaInicioRelLaboral : "");
            m_lcCadena.Text += (ReceptorNomina.Antigüedad != "" ? "|" + ReceptorNomina.Antigüedad : "");
            m_lcCadena.Text += (ReceptorNomina.TipoContrato != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.TipoContrato) : "");
            m_lcCadena.Text += (ReceptorNomina.Sindicalizado != "" ? "|" + ReceptorNomina.Sindicalizado : "");
            m_lcCadena.Text += (ReceptorNomina.TipoJornada != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.TipoJornada) : "");
            m_lcCadena.Text += (ReceptorNomina.TipoRegimen != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.TipoRegimen) : "");
            m_lcCadena.Text += (ReceptorNomina.NumEmpleado != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.NumEmpleado) : "");
            m_lcCadena.Text += (ReceptorNomina.Departamento != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.Departamento) : "");
            m_lcCadena.Text += (ReceptorNomina.Puesto != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.Puesto) : "");
            m_lcCadena.Text += (ReceptorNomina.RiesgoPuesto != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.RiesgoPuesto) : "");
            m_lcCadena.Text += (ReceptorNomina.PeriodicidadPago != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.PeriodicidadPago) : "");
            m_lcCadena.Text += (ReceptorNomina.Banco != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.Banco) : "");
            m_lcCadena.Text += (ReceptorNomina.CuentaBancaria != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.CuentaBancaria) : "");
            m_lcCadena.Text += (ReceptorNomina.SalarioBaseCotApor != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.SalarioBaseCotApor) : "");
            m_lcCadena.Text += (ReceptorNomina.SalarioDiarioIntegrado != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.SalarioDiarioIntegrado) : "");
            m_lcCadena.Text += (ReceptorNomina.ClaveEntFed != "" ? "|" + FormatoCadenaOriginal(ReceptorNomina.ClaveEntFed) : "");
            
            // The percepciones part runs in this order: the five totals, each percepción with its
            // HorasExtra entries, then the JubilacionPensionRetiro values, then the
            // SeparacionIndemnizacion values.
            if (Percepciones != null)
            {
                m_lcCadena.Text += Percepciones.TotalSueldos != "" ? "|" + Percepciones.TotalSueldos : "";
                m_lcCadena.Text += Percepciones.TotalSeparacionIndemnizacion != "" ? "|" + Percepciones.TotalSeparacionIndemnizacion : "";
                m_lcCadena.Text += Percepciones.TotalJubilacionPensionRetiro != "" ? "|" + Percepciones.TotalJubilacionPensionRetiro : "";
                m_lcCadena.Text += Percepciones.TotalGravado != "" ? "|" + Percepciones.TotalGravado : "";
                m_lcCadena.Text += Percepciones.TotalExento != "" ? "|" + Percepciones.TotalExento : "";

                foreach (CFDIV32NominaPercepcion p in Percepciones.Percepcion)
                {
                    // Codes, Clave and Concepto are normalized, so a pipe or line break typed into
                    // a concept cannot produce an extra field.
                    m_lcCadena.Text += (p.TipoPercepcion != "" ? "|" + FormatoCadenaOriginal(p.TipoPercepcion) : "");
                    m_lcCadena.Text += (p.Clave != "" ? "|" + FormatoCadenaOriginal(p.Clave) : "");
                    m_lcCadena.Text += (p.Concepto != "" ? "|" + FormatoCadenaOriginal(p.Concepto) : "");
                    // Amounts are appended exactly as stored, without normalization.
                    m_lcCadena.Text += (p.ImporteGravado != "" ? "|" + p.ImporteGravado : "");
                    m_lcCadena.Text += (p.ImporteExento != "" ? "|" + p.ImporteExento : "");

                    foreach (CFDIV32NominaHorasExtra h in p.HorasExtra)
                    {
                        m_lcCadena.Text += (h.Dias != "" ? "|" + h.Dias : "");
                        m_lcCadena.Text += (h.TipoHoras != "" ? "|" + h.TipoHoras : "");
                        m_lcCadena.Text += (h.HorasExtra != "" ? "|" + h.HorasExtra : "");
                        m_lcCadena.Text += (h.ImportePagado != "" ? "|" + h.ImportePagado : "");
                    }
                }

                // Values are appended only when both the m_tieneJubilacionPensionRetiro flag is
                // set and the node is non-null.
                if (Percepciones.m_tieneJubilacionPensionRetiro)
                {
                    if (Percepciones.JubilacionPensionRetiro != null)
                    {
                        m_lcCadena.Text += (Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion != "" ? "|" + Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion : ""); ;
                        m_lcCadena.Text += (Percepciones.JubilacionPensionRetiro.TotalParcialidad != "" ? "|" + Percepciones.JubilacionPensionRetiro.TotalParcialidad : ""); ;
                        m_lcCadena.Text += (Percepciones.JubilacionPensionRetiro.MontoDiario != "" ? "|" + Percepciones.JubilacionPensionRetiro.MontoDiario : ""); ;
                        m_lcCadena.Text += (Percepciones.JubilacionPensionRetiro.IngresoAcumulable != "" ? "|" + Percepciones.JubilacionPensionRetiro.IngresoAcumulable : ""); ;
                        m_lcCadena.Text += (Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable != "" ? "|" + Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable : ""); ;
                    }
                }
                // Values are appended only when both the m_tieneSeparacionIndemnizacion flag is
                // set and the node is non-null.
                if (Percepciones.m_tieneSeparacionIndemnizacion)
                {
                    if (Percepciones.SeparacionIndemnizacion != null)
                    {
                        m_lcCadena.Text += (Percepciones.SeparacionIndemnizacion.TotalPagado != "" ? "|" + Percepciones.SeparacionIndemnizacion.TotalPagado : ""); ;
                        m_lcCadena.Text += (Percepciones.SeparacionIndemnizacion.NumAñosServicio != "" ? "|" + Percepciones.SeparacionIndemnizacion.NumAñosServicio : ""); ;
                        m_lcCadena.Text += (Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd != "" ? "|" + Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd : ""); ;
                        m_lcCadena.Text += (Percepciones.SeparacionIndemnizacion.IngresoAcumulable != "" ? "|" + Percepciones.SeparacionIndemnizacion.IngresoAcumulable : ""); ;
                        m_lcCadena.Text += (Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable != "" ? "|" + Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable : ""); ;
                    }
                }
            }
            
            if (Deducciones != null)
            {
                // TotalOtrasDeducciones comes before TotalImpuestosRetenidos, the same order as
                // the Deducciones attributes in the XML.
                m_lcCadena.Text += Deducciones.TotalOtrasDeducciones != "" ? "|" + Deducciones.TotalOtrasDeducciones : "";
                m_lcCadena.Text += Deducciones.TotalImpuestosRetenidos != "" ? "|" + Deducciones.TotalImpuestosRetenidos : "";
                foreach (CFDIV32NominaDeduccion d in Deducciones.Deduccion)
                {
                    m_lcCadena.Text += (d.TipoDeduccion != "" ? "|" + FormatoCadenaOriginal(d.TipoDeduccion) : "");
                    m_lcCadena.Text += (d.Clave != "" ? "|" + FormatoCadenaOriginal(d.Clave) : "");
                    m_lcCadena.Text += (d.Concepto != "" ? "|" + FormatoCadenaOriginal(d.Concepto) : "");
                    m_lcCadena.Text += (d.Importe != "" ? "|" + d.Importe : "");

                }
            }

            // Each other payment is followed right away by its own subsidy and compensation
            // values, before the next payment starts.
            if (OtrosPagos != null)
            {
                foreach (CFDIV32NominaOtroPago o in OtrosPagos)
                {
                    m_lcCadena.Text += (o.TipoOtroPago != "" ? "|" + FormatoCadenaOriginal(o.TipoOtroPago) : "");
                    m_lcCadena.Text += (o.Clave != "" ? "|" + FormatoCadenaOriginal(o.Clave) : "");
                    m_lcCadena.Text += (o.Concepto != "" ? "|" + FormatoCadenaOriginal(o.Concepto) : "");
                    m_lcCadena.Text += (o.Importe != "" ? "|" + o.Importe : "");

                    // SubsidioCausado is added whenever the node exists, whatever the
                    // TipoOtroPago.
                    if (o.SubsidioAlEmpleo != null) m_lcCadena.Text += (o.SubsidioAlEmpleo.SubsidioCausado != "" ? "|" + o.SubsidioAlEmpleo.SubsidioCausado : "");


                    if (o.CompensacionSaldosAFavor != null)
                    {
                        m_lcCadena.Text += (o.CompensacionSaldosAFavor.SaldoAFavor != "" ? "|" + o.CompensacionSaldosAFavor.SaldoAFavor : "");
                        m_lcCadena.Text += (o.CompensacionSaldosAFavor.Año != "" ? "|" + o.CompensacionSaldosAFavor.Año : "");
                        m_lcCadena.Text += (o.CompensacionSaldosAFavor.RemanenteSalFav != "" ? "|" + o.CompensacionSaldosAFavor.RemanenteSalFav : "");
                    }
                }
            }
            
            // Incapacidades come last. Unlike the other amounts, ImporteMonetario here passes
            // through FormatoCadenaOriginal.
            if (this.Incapacidades != null)
            {
                foreach (CFDIV32NominaIncapacidad i in this.Incapacidades)
                {
                    m_lcCadena.Text += (i.DiasIncapacidad != "" ? "|" + FormatoCadenaOriginal(i.DiasIncapacidad) : "");
                    m_lcCadena.Text += (i.TipoIncapacidad != "" ? "|" + FormatoCadenaOriginal(i.TipoIncapacidad) : "");
                    m_lcCadena.Text += (i.ImporteMonetario != "" ? "|" + FormatoCadenaOriginal(i.ImporteMonetario) : "");
                }
            }

         

            // The text is copied out before Dispose, so the returned string stays valid after the
            // buffer is released.
            string m_resultado = m_lcCadena.Text;
            m_lcCadena.Dispose();
            return m_resultado;
        }

        /// <summary>
        /// Builds the nomina12:Nomina element by concatenating strings. Attribute order follows the
        /// same sequence as the original string. Only Clave, Concepto and some receiver fields are
        /// escaped with FormatoCadenaXML; amounts, dates and codes are written exactly as stored.
        /// </summary>
        public string GenerarXMLComplemento()
        {
            // Builds the XML by appending text to a RichTextBox buffer. The "\n " after each
            // element name falls inside the start tag, where XML allows whitespace between
            // attributes.
            System.Windows.Forms.RichTextBox m_lcXML = new System.Windows.Forms.RichTextBox();
            m_lcXML.Text += "<nomina12:Nomina \n ";
            m_lcXML.Text = m_lcXML.Text + "Version=\"" + this.Version + "\" ";
            m_lcXML.Text = m_lcXML.Text + "TipoNomina=\"" + this.TipoNomina + "\" ";
            m_lcXML.Text = m_lcXML.Text + "FechaPago=\"" + this.FechaPago + "\" ";
            m_lcXML.Text = m_lcXML.Text + "FechaInicialPago=\"" + this.FechaInicialPago + "\" ";
            m_lcXML.Text = m_lcXML.Text + "FechaFinalPago=\"" + this.FechaFinalPago + "\" ";
            m_lcXML.Text = m_lcXML.Text + "NumDiasPagados=\"" + this.NumDiasPagados + "\" ";
            // Each total attribute needs both a non-empty value and a non-null node, the same
            // condition used for the original string.
            if (TotalPercepciones != "" && Percepciones != null) m_lcXML.Text = m_lcXML.Text + "TotalPercepciones=\"" + this.TotalPercepciones + "\" ";
            if (TotalDeducciones != "" && Deducciones != null) m_lcXML.Text = m_lcXML.Text + "TotalDeducciones=\"" + this.TotalDeducciones + "\" ";
            if (TotalOtrosPagos != "" && OtrosPagos != null) m_lcXML.Text = m_lcXML.Text + "TotalOtrosPagos=\"" + this.TotalOtrosPagos + "\" ";
            // Closes the Nomina start tag; the child elements follow, and the element itself is
            // closed at the end of the method.
            m_lcXML.Text += " >";
            
            if (EmisorNomina != null)
            {
                // Emisor is written as an empty open and close pair, with only its non-empty
                // attributes.
                m_lcXML.Text += "<nomina12:Emisor \n ";
                if (EmisorNomina.Curp != "") m_lcXML.Text = m_lcXML.Text + "Curp=\"" + EmisorNomina.Curp + "\" ";
                if (EmisorNomina.RegistroPatronal != "") m_lcXML.Text = m_lcXML.Text + "RegistroPatronal=\"" + EmisorNomina.RegistroPatronal + "\" ";
                if (EmisorNomina.RfcPatronOrigen != "") m_lcXML.Text = m_lcXML.Text + "RfcPatronOrigen=\"" + EmisorNomina.RfcPatronOrigen + "\" ";
                m_lcXML.Text += ">";
                m_lcXML.Text += "</nomina12:Emisor>";
                
            }
            m_lcXML.Text += "<nomina12:Receptor \n ";
            // Curp, TipoContrato, TipoRegimen, NumEmpleado, PeriodicidadPago and ClaveEntFed are
            // written even when empty; the other receptor attributes appear only when non-empty.
            m_lcXML.Text = m_lcXML.Text + "Curp=\"" + ReceptorNomina.Curp + "\" ";
            if (ReceptorNomina.NumSeguridadSocial != "") m_lcXML.Text = m_lcXML.Text + "NumSeguridadSocial=\"" + ReceptorNomina.NumSeguridadSocial + "\" ";
            if (ReceptorNomina.FechaInicioRelLaboral != "") m_lcXML.Text = m_lcXML.Text + "FechaInicioRelLaboral=\"" + ReceptorNomina.FechaInicioRelLaboral + "\" ";
            if (ReceptorNomina.Antigüedad != "") m_lcXML.Text = m_lcXML.Text + "Antigüedad=\"" + ReceptorNomina.Antigüedad + "\" ";
            m_lcXML.Text = m_lcXML.Text + "TipoContrato=\"" + ReceptorNomina.TipoContrato + "\" ";
            if (ReceptorNomina.Sindicalizado != "") m_lcXML.Text = m_lcXML.Text + "Sindicalizado=\"" + ReceptorNomina.Sindicalizado + "\" ";
            if (ReceptorNomina.TipoJornada != "") m_lcXML.Text = m_lcXML.Text + "TipoJornada=\"" + ReceptorNomina.TipoJornada + "\" ";
            m_lcXML.Text = m_lcXML.Text + "TipoRegimen=\"" + FormatoCadenaXML(ReceptorNomina.TipoRegimen) + "\" ";
            m_lcXML.Text = m_lcXML.Text + "NumEmpleado=\"" + FormatoCadenaXML(ReceptorNomina.NumEmpleado) + "\" ";
            if (ReceptorNomina.Departamento != "") m_lcXML.Text = m_lcXML.Text + "Departamento=\"" + FormatoCadenaXML(ReceptorNomina.Departamento) + "\" ";
            if (ReceptorNomina.Puesto != "") m_lcXML.Text = m_lcXML.Text + "Puesto=\"" + FormatoCadenaXML(ReceptorNomina.Puesto) + "\" ";
            if (ReceptorNomina.RiesgoPuesto != "") m_lcXML.Text = m_lcXML.Text + "RiesgoPuesto=\"" + FormatoCadenaXML(ReceptorNomina.RiesgoPuesto) + "\" ";
            m_lcXML.Text = m_lcXML.Text + "PeriodicidadPago=\"" + FormatoCadenaXML(ReceptorNomina.PeriodicidadPago) + "\" ";
            if (ReceptorNomina.Banco != "") m_lcXML.Text = m_lcXML.Text + "Banco=\"" + FormatoCadenaXML(ReceptorNomina.Banco) + "\" ";
            if (ReceptorNomina.CuentaBancaria != "") m_lcXML.Text = m_lcXML.Text + "CuentaBancaria=\"" + FormatoCadenaXML(ReceptorNomina.CuentaBancaria) + "\" ";
            if (ReceptorNomina.SalarioBaseCotApor != "") m_lcXML.Text = m_lcXML.Text + "SalarioBaseCotApor=\"" + FormatoCadenaXML(ReceptorNomina.SalarioBaseCotApor) + "\" ";
            if (ReceptorNomina.SalarioDiarioIntegrado != "") m_lcXML.Text = m_lcXML.Text + "SalarioDiarioIntegrado=\"" + FormatoCadenaXML(ReceptorNomina.SalarioDiarioIntegrado) + "\" ";
            m_lcXML.Text = m_lcXML.Text + "ClaveEntFed=\"" + FormatoCadenaXML(ReceptorNomina.ClaveEntFed) + "\" ";
            m_lcXML.Text += ">";
            m_lcXML.Text += "</nomina12:Receptor>";
            
            if (this.Percepciones != null)
            {
                m_lcXML.Text += "<nomina12:Percepciones \n ";
                // These three totals are controlled by the m_tiene flags rather than by whether
                // the value is empty, so a set flag writes the attribute even when its value is
                // "".
                if (this.Percepciones.m_tieneSueldos) m_lcXML.Text = m_lcXML.Text + "TotalSueldos=\"" + this.Percepciones.TotalSueldos + "\" ";
                if (this.Percepciones.m_tieneSeparacionIndemnizacion) m_lcXML.Text = m_lcXML.Text + "TotalSeparacionIndemnizacion=\"" + this.Percepciones.TotalSeparacionIndemnizacion + "\" ";
                if (this.Percepciones.m_tieneJubilacionPensionRetiro) m_lcXML.Text = m_lcXML.Text + "TotalJubilacionPensionRetiro=\"" + this.Percepciones.TotalJubilacionPensionRetiro + "\" ";
                // TotalGravado and TotalExento are written with no condition.
                m_lcXML.Text = m_lcXML.Text + "TotalGravado=\"" + this.Percepciones.TotalGravado + "\" ";
                m_lcXML.Text = m_lcXML.Text + "TotalExento=\"" + this.Percepciones.TotalExento + "\" ";
                m_lcXML.Text += ">";
                foreach (CFDIV32NominaPercepcion p in this.Percepciones.Percepcion)
                {
                    m_lcXML.Text += "<nomina12:Percepcion \n ";
                    m_lcXML.Text = m_lcXML.Text + "TipoPercepcion=\"" + p.TipoPercepcion + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Clave=\"" + FormatoCadenaXML(p.Clave) + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Concepto=\"" + FormatoCadenaXML(p.Concepto) + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "ImporteGravado=\"" + p.ImporteGravado + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "ImporteExento=\"" + p.ImporteExento + "\" ";
                    m_lcXML.Text += ">";
                   
                    // Each HorasExtra is a self-closing child of its Percepcion. Percepcion itself
                    // is written with an open and close pair, even when it has no children.
                    foreach (CFDIV32NominaHorasExtra h in p.HorasExtra)
                    {
                        m_lcXML.Text += "<nomina12:HorasExtra \n ";
                        m_lcXML.Text = m_lcXML.Text + "Dias=\"" + h.Dias + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "TipoHoras=\"" + h.TipoHoras + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "HorasExtra=\"" + h.HorasExtra + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "ImportePagado=\"" + h.ImportePagado + "\" ";
                        m_lcXML.Text += "/>";
                    }
                    m_lcXML.Text += "</nomina12:Percepcion>";
                }
                // JubilacionPensionRetiro comes after all Percepcion elements. Its two income
                // attributes are always written, while the other three appear only when non-empty.
                if (this.Percepciones.m_tieneJubilacionPensionRetiro)
                {
                    if (Percepciones.JubilacionPensionRetiro != null)
                    {
                        m_lcXML.Text += "<nomina12:JubilacionPensionRetiro \n ";
                        if (Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion != "") m_lcXML.Text = m_lcXML.Text + "TotalUnaExhibicion=\"" + Percepciones.JubilacionPensionRetiro.TotalUnaExhibicion + "\" ";
                        if (Percepciones.JubilacionPensionRetiro.TotalParcialidad != "") m_lcXML.Text = m_lcXML.Text + "TotalParcialidad=\"" + Percepciones.JubilacionPensionRetiro.TotalParcialidad + "\" ";
                        if (Percepciones.JubilacionPensionRetiro.MontoDiario != "") m_lcXML.Text = m_lcXML.Text + "MontoDiario=\"" + Percepciones.JubilacionPensionRetiro.MontoDiario + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "IngresoAcumulable=\"" + Percepciones.JubilacionPensionRetiro.IngresoAcumulable + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "IngresoNoAcumulable=\"" + Percepciones.JubilacionPensionRetiro.IngresoNoAcumulable + "\" ";
                        m_lcXML.Text += "/>";
                    }
                }
                if (this.Percepciones.m_tieneSeparacionIndemnizacion)
                {
                    if (Percepciones.SeparacionIndemnizacion != null)
                    {
                        // All five SeparacionIndemnizacion attributes are written, even when
                        // empty.
                        m_lcXML.Text += "<nomina12:SeparacionIndemnizacion \n ";
                        m_lcXML.Text = m_lcXML.Text + "TotalPagado=\"" + Percepciones.SeparacionIndemnizacion.TotalPagado + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "NumAñosServicio=\"" + Percepciones.SeparacionIndemnizacion.NumAñosServicio + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "UltimoSueldoMensOrd=\"" + Percepciones.SeparacionIndemnizacion.UltimoSueldoMensOrd + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "IngresoAcumulable=\"" + Percepciones.SeparacionIndemnizacion.IngresoAcumulable + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "IngresoNoAcumulable=\"" + Percepciones.SeparacionIndemnizacion.IngresoNoAcumulable + "\" ";
                        m_lcXML.Text += "/>";
                    }
                }
                m_lcXML.Text += "</nomina12:Percepciones>";
            }
            
            if (Deducciones != null)
            {
                // The Deducciones totals are optional attributes; each Deduccion below is
                // self-closing.
                m_lcXML.Text += "<nomina12:Deducciones ";
                if (Deducciones.TotalOtrasDeducciones != "") m_lcXML.Text = m_lcXML.Text + "TotalOtrasDeducciones=\"" + this.Deducciones.TotalOtrasDeducciones + "\" ";
                if (Deducciones.TotalImpuestosRetenidos != "") m_lcXML.Text = m_lcXML.Text + "TotalImpuestosRetenidos=\"" + this.Deducciones.TotalImpuestosRetenidos + "\" ";
                m_lcXML.Text += ">";
               
                foreach (CFDIV32NominaDeduccion d in Deducciones.Deduccion)
                {
                    m_lcXML.Text += "<nomina12:Deduccion \n ";
                    m_lcXML.Text = m_lcXML.Text + "TipoDeduccion=\"" + d.TipoDeduccion + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Clave=\"" + FormatoCadenaXML(d.Clave) + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Concepto=\"" + FormatoCadenaXML(d.Concepto) + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Importe=\"" + d.Importe + "\" ";
                    m_lcXML.Text += "/>";
                }
                m_lcXML.Text += "</nomina12:Deducciones>";
            }

            if (OtrosPagos != null)
            {
                // The OtrosPagos wrapper has no attributes; each OtroPago inside it has an open
                // and close pair, so it can hold the optional child nodes.
                m_lcXML.Text += "<nomina12:OtrosPagos > ";
                foreach (CFDIV32NominaOtroPago o in OtrosPagos)
                {
                    m_lcXML.Text += "<nomina12:OtroPago \n ";
                    m_lcXML.Text = m_lcXML.Text + "TipoOtroPago=\"" + o.TipoOtroPago + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Clave=\"" + FormatoCadenaXML(o.Clave) + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Concepto=\"" + FormatoCadenaXML(o.Concepto) + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "Importe=\"" + o.Importe + "\" ";
                    m_lcXML.Text += ">";

                    // Each child node is written whenever it is non-null, whatever the
                    // TipoOtroPago.
                    if (o.SubsidioAlEmpleo != null)
                    {
                        m_lcXML.Text += "<nomina12:SubsidioAlEmpleo \n ";
                        m_lcXML.Text = m_lcXML.Text + "SubsidioCausado=\"" + o.SubsidioAlEmpleo.SubsidioCausado + "\" ";
                        m_lcXML.Text += "/>";
                    }

                    if (o.CompensacionSaldosAFavor != null)
                    {
                        m_lcXML.Text += "<nomina12:CompensacionSaldosAFavor \n ";
                        m_lcXML.Text = m_lcXML.Text + "SaldoAFavor=\"" + o.CompensacionSaldosAFavor.SaldoAFavor + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "Año=\"" + o.CompensacionSaldosAFavor.Año + "\" ";
                        m_lcXML.Text = m_lcXML.Text + "RemanenteSalFav=\"" + o.CompensacionSaldosAFavor.RemanenteSalFav + "\" ";
                        m_lcXML.Text += "/>";
                    }
                    m_lcXML.Text += "</nomina12:OtroPago>";
                }

                m_lcXML.Text += "</nomina12:OtrosPagos>";
            }

            // Incapacidades is the last child of Nomina. The wrapper is written whenever the list
            // is non-null, even when it is empty.
            if (Incapacidades != null)
            {
                m_lcXML.Text += "<nomina12:Incapacidades > ";
                foreach (CFDIV32NominaIncapacidad i in Incapacidades)
                {
                    m_lcXML.Text += "<nomina12:Incapacidad \n ";
                    m_lcXML.Text = m_lcXML.Text + "DiasIncapacidad=\"" + i.DiasIncapacidad + "\" ";
                    m_lcXML.Text = m_lcXML.Text + "TipoIncapacidad=\"" + i.TipoIncapacidad + "\" ";
                    // ImporteMonetario is the only optional Incapacidad attribute; DiasIncapacidad
                    // and TipoIncapacidad are written even when empty.
                    if (i.ImporteMonetario != "") m_lcXML.Text = m_lcXML.Text + "ImporteMonetario=\"" + i.ImporteMonetario + "\" ";
                    m_lcXML.Text += ">";
                    m_lcXML.Text += "</nomina12:Incapacidad>";
                }
                m_lcXML.Text += "</nomina12:Incapacidades>";
            }
             
            m_lcXML.Text += "</nomina12:Nomina>";
            // The buffer text is copied before Dispose, and that copy is returned.
            string m_resultado = m_lcXML.Text;
            m_lcXML.Dispose();
            return m_resultado;
        }

        #endregion

    }
}
