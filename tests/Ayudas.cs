/*
 * Shared helpers for the tests. Base gives each test its own database file, built from esquema.sql
 * and opened by Program.Inicia, and reaches the forms' private fields and handlers through
 * reflection. Cfdi writes stamped CFDI XML files named after their UUID. Dialogos answers modal
 * windows by polling from a WinForms timer, so it must be created before the call that blocks. The
 * assembly attribute makes tests run one at a time, because the database path and the program's
 * globals are static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldeRia.Pruebas
{
    /// <summary>
    /// A fresh database made from the shipped script, with the program started on it.
    /// </summary>
    static class Base
    {
        public static string Nueva()
        {
            // A GUID-named folder under the temp path keeps each test's database apart; nothing
            // here deletes it.
            string m_carpeta = Path.Combine(Path.GetTempPath(), "cfdis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_carpeta);
            string m_archivo = Path.Combine(m_carpeta, "cfdis.db");
            DataBase.Direccion = m_archivo;
            // The schema script is read from the test output folder, so esquema.sql must be copied
            // there.
            DataBase.Peticion(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esquema.sql")));
            Program.Inicia(m_archivo);
            // Files already in the Temporal folder are removed, so a test sees only the files it
            // creates.
            foreach (string m_temporal in Directory.GetFiles(Path.Combine(Globales.m_RutadelServidor, "Temporal")))
                File.Delete(m_temporal);
            return m_archivo;
        }

        public static string Carpeta()
        {
            string m_carpeta = Path.Combine(Path.GetTempPath(), "cfdis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_carpeta);
            return m_carpeta;
        }

        /// <summary>Runs a private member of the program's own code, such as a click handler.</summary>
        public static object Invoca(object m_objeto, string m_metodo, params object[] m_args)
        {
            // Public and non-public, instance and static members are searched; an unknown name
            // leaves m null, and the next line then throws NullReferenceException.
            MethodInfo m = m_objeto.GetType().GetMethod(m_metodo, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            // A call with no arguments to a two-parameter method is treated as an event handler
            // and gets (null, EventArgs.Empty), as in Invoca(f, "b_activacion_Click").
            if (m_args.Length == 0 && m.GetParameters().Length == 2)
                m_args = new object[] { null, EventArgs.Empty };
            try { return m.Invoke(m_objeto, m_args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Presses Aceptar on a dialog; when the dialog refuses and stays open, presses Cancelar.
        /// </summary>
        public static void Acepta(Form f)
        {
            // If a closing handler cancels the close, Cancelar is pressed later through
            // BeginInvoke, after the current close attempt has finished.
            f.FormClosing += (s, e) => { if (e.Cancel) f.BeginInvoke(new Action(() => Campo<Button>(f, "b_cancelar").PerformClick())); };
            Campo<Button>(f, "b_aceptar").PerformClick();
            // A click that sets no DialogResult leaves the dialog open, so Cancelar is pressed at
            // once to end ShowDialog.
            if (f.DialogResult == DialogResult.None)
                Campo<Button>(f, "b_cancelar").PerformClick();
        }

        public static T Campo<T>(object m_objeto, string m_nombre)
        {
            return (T)m_objeto.GetType().GetField(m_nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(m_objeto);
        }
    }

    /// <summary>
    /// Stamped CFDIs written for the tests. A concept is "code|SAT key|description|quantity|amount".
    /// </summary>
    static class Cfdi
    {
        public const string Nomina = "<nomina12:Nomina xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\" Version=\"1.2\" TipoNomina=\"O\"/>";

        public static string Pagos(params string[] m_montos)
        {
            return "<pago10:Pagos xmlns:pago10=\"http://www.sat.gob.mx/Pagos\" Version=\"1.0\">"
                + string.Concat(m_montos.Select(m => "<pago10:Pago FechaPago=\"2026-01-20T12:00:00\" FormaDePagoP=\"03\" MonedaP=\"MXN\" Monto=\"" + m + "\"/>")) + "</pago10:Pagos>";
        }

        /// <summary>
        /// The total fills both SubTotal and Total, and m_fecha serves as both issue date and
        /// stamping date. m_complemento, such as Nomina or Pagos(...), goes ahead of the stamp. A
        /// concept "A1|01010101|Pieza|2|10.00" gives NoIdentificacion A1, ClaveProdServ 01010101,
        /// Cantidad 2 and Importe 10.00.
        /// </summary>
        public static string V33(string m_carpeta, string m_uuid, string m_tipo, string m_fecha, string m_emisor, string m_receptor, string m_total, string m_complemento, params string[] m_conceptos)
        {
            string m_xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"3.3\" Fecha=\"" + m_fecha + "\" TipoDeComprobante=\"" + m_tipo + "\" SubTotal=\"" + m_total + "\" Total=\"" + m_total + "\" Moneda=\"MXN\">"
                + "<cfdi:Emisor Rfc=\"" + m_emisor + "\" Nombre=\"EMISOR\" RegimenFiscal=\"601\"/><cfdi:Receptor Rfc=\"" + m_receptor + "\" Nombre=\"RECEPTOR\" UsoCFDI=\"G03\"/><cfdi:Conceptos>"
                + string.Concat(m_conceptos.Select(c => c.Split('|')).Select(c => "<cfdi:Concepto ClaveProdServ=\"" + c[1] + "\" NoIdentificacion=\"" + c[0] + "\" Cantidad=\"" + c[3] + "\" ClaveUnidad=\"H87\" Descripcion=\"" + c[2] + "\" ValorUnitario=\"1\" Importe=\"" + c[4] + "\"/>"))
                + "</cfdi:Conceptos><cfdi:Complemento>" + m_complemento + "<tfd:TimbreFiscalDigital Version=\"1.1\" UUID=\"" + m_uuid + "\" FechaTimbrado=\"" + m_fecha + "\" RfcProvCertif=\"SAT970701NN3\" SelloCFD=\"SELLO\" NoCertificadoSAT=\"20001000000300022323\" SelloSAT=\"SAT\"/></cfdi:Complemento></cfdi:Comprobante>";
            return Escribe(m_carpeta, m_uuid, m_xml);
        }

        /// <summary>
        /// The 3.2 layout uses lower-case attribute names and a RegimenFiscal child of Emisor; the
        /// SAT key part of each concept is not written, though every concept still needs all five
        /// parts.
        /// </summary>
        public static string V32(string m_carpeta, string m_uuid, string m_tipo, string m_fecha, string m_emisor, string m_receptor, string m_total, params string[] m_conceptos)
        {
            string m_xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" version=\"3.2\" fecha=\"" + m_fecha + "\" tipoDeComprobante=\"" + m_tipo + "\" subTotal=\"" + m_total + "\" total=\"" + m_total + "\">"
                + "<cfdi:Emisor rfc=\"" + m_emisor + "\" nombre=\"EMISOR\"><cfdi:RegimenFiscal Regimen=\"601\"/></cfdi:Emisor><cfdi:Receptor rfc=\"" + m_receptor + "\" nombre=\"RECEPTOR\"/><cfdi:Conceptos>"
                + string.Concat(m_conceptos.Select(c => c.Split('|')).Select(c => "<cfdi:Concepto cantidad=\"" + c[3] + "\" unidad=\"PZA\" noIdentificacion=\"" + c[0] + "\" descripcion=\"" + c[2] + "\" valorUnitario=\"1\" importe=\"" + c[4] + "\"/>"))
                + "</cfdi:Conceptos><cfdi:Complemento><tfd:TimbreFiscalDigital version=\"1.0\" UUID=\"" + m_uuid + "\" FechaTimbrado=\"" + m_fecha + "\" selloCFD=\"SELLO\" noCertificadoSAT=\"20001000000300022323\" selloSAT=\"SAT\"/></cfdi:Complemento></cfdi:Comprobante>";
            return Escribe(m_carpeta, m_uuid, m_xml);
        }

        static string Escribe(string m_carpeta, string m_uuid, string m_xml)
        {
            // The file is named after the UUID, so a second CFDI with the same UUID in the same
            // folder replaces the first.
            string m_ruta = Path.Combine(m_carpeta, m_uuid + ".xml");
            File.WriteAllText(m_ruta, m_xml);
            return m_ruta;
        }
    }

    /// <summary>
    /// Answers the modal windows that the code under test opens: message boxes get Respuesta and
    /// their text is kept; a form of a registered type gets its action.
    /// </summary>
    sealed class Dialogos : IDisposable
    {
        public readonly List<string> Mensajes = new List<string>();
        /// <summary>
        /// Given to every message box; set it to Yes or No before the code under test asks a
        /// question.
        /// </summary>
        public DialogResult Respuesta = DialogResult.OK;
        readonly Dictionary<Type, Action<Form>> m_acciones = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Keeps a window from being answered twice while it stays visible across several ticks.
        /// </summary>
        readonly HashSet<Form> m_atendidos = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, even inside the message loops of ShowDialog and
        /// MessageBox.Show, which is how blocked calls get answered.
        /// </summary>
        readonly Timer m_reloj = new Timer { Interval = 50 };

        public Dialogos()
        {
            m_reloj.Tick += Revisa;
            m_reloj.Start();
        }

        public void Al<T>(Action<T> m_accion) where T : Form
        {
            // Keyed on the exact runtime type, with one action for each type; a later Al for the
            // same type replaces the earlier one.
            m_acciones[typeof(T)] = f => m_accion((T)f);
        }

        void Revisa(object sender, EventArgs e)
        {
            // A copy of OpenForms is taken because answering a window can close it and change the
            // collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || m_atendidos.Contains(f))
                    continue;
                Action<Form> m_accion;
                // A message box is recognized by its runtime type name; its text is read from the
                // private msgbox_text field when that field exists, otherwise the caption is
                // recorded.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    m_atendidos.Add(f);
                    FieldInfo m_texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Mensajes.Add(m_texto != null ? (string)m_texto.GetValue(f) : f.Text);
                    // Setting DialogResult from a queued call closes the box with Respuesta once
                    // the tick has returned.
                    f.BeginInvoke(new Action(() => f.DialogResult = Respuesta));
                }
                else if (m_acciones.TryGetValue(f.GetType(), out m_accion))
                {
                    m_atendidos.Add(f);
                    f.BeginInvoke(new Action(() =>
                    {
                        // A failing action is recorded and its window closed, so the test fails instead of waiting.
                        try { m_accion(f); }
                        catch (Exception ex) { Mensajes.Add("ERROR: " + ex); f.Close(); }
                    }));
                }
            }
        }

        public void Dispose()
        {
            m_reloj.Stop();
            m_reloj.Dispose();
        }
    }
}
