// Stand-in for Microsoft.Reporting.WinForms (the report viewer, a renderer), which is not served here.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string nombre, string valor)
        {
            throw new NotImplementedException("Issue 6: reporte de productos más vendidos");
        }
    }
}
