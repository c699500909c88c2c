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
            string m_carpeta = Path.Combine(Path.GetTempPath(), "cfdis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_carpeta);
            string m_archivo = Path.Combine(m_carpeta, "cfdis.db");
            DataBase.Direccion = m_archivo;
            DataBase.Peticion(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esquema.sql")));
            Program.Inicia(m_archivo);
            return m_archivo;
        }

        public static string Datos(string m_nombre)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos", m_nombre);
        }

        /// <summary>Runs a private member of the program's own code, such as a click handler.</summary>
        public static object Invoca(object m_objeto, string m_metodo, params object[] m_args)
        {
            MethodInfo m = m_objeto.GetType().GetMethod(m_metodo, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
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
            f.FormClosing += (s, e) => { if (e.Cancel) f.BeginInvoke(new Action(() => Campo<Button>(f, "b_cancelar").PerformClick())); };
            Campo<Button>(f, "b_aceptar").PerformClick();
            if (f.DialogResult == DialogResult.None)
                Campo<Button>(f, "b_cancelar").PerformClick();
        }

        public static T Campo<T>(object m_objeto, string m_nombre)
        {
            return (T)m_objeto.GetType().GetField(m_nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(m_objeto);
        }
    }

    /// <summary>
    /// Answers the modal windows that the code under test opens: message boxes get Respuesta and
    /// their text is kept; a form of a registered type gets its action.
    /// </summary>
    sealed class Dialogos : IDisposable
    {
        public readonly List<string> Mensajes = new List<string>();
        public DialogResult Respuesta = DialogResult.OK;
        readonly Dictionary<Type, Action<Form>> m_acciones = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> m_atendidos = new HashSet<Form>();
        readonly Timer m_reloj = new Timer { Interval = 50 };

        public Dialogos()
        {
            m_reloj.Tick += Revisa;
            m_reloj.Start();
        }

        public void Al<T>(Action<T> m_accion) where T : Form
        {
            m_acciones[typeof(T)] = f => m_accion((T)f);
        }

        void Revisa(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || m_atendidos.Contains(f))
                    continue;
                Action<Form> m_accion;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    m_atendidos.Add(f);
                    FieldInfo m_texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Mensajes.Add(m_texto != null ? (string)m_texto.GetValue(f) : f.Text);
                    f.BeginInvoke(new Action(() => f.DialogResult = Respuesta));
                }
                else if (m_acciones.TryGetValue(f.GetType(), out m_accion))
                {
                    m_atendidos.Add(f);
                    f.BeginInvoke(new Action(() => m_accion(f)));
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
