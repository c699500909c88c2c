using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace DaldeRia
{
    public class formVisorReporte : Form
    {
        public string m_nomreporte = "";
        public string m_datasetreporte = "";
        public DataTable TablaOrigen;
        public ReportParameter[] m_parametros;

        public formVisorReporte()
        {
            throw new NotImplementedException("Issue 6: reporte de productos más vendidos");
        }
    }
}
