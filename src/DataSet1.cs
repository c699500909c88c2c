/*
 * Defines the DataTables that feed the CFDI report. Rows are added by position, so column order is
 * part of the contract with the code that fills them.
 */
using System.Data;

namespace DaldeRia
{
    /// <summary>
    /// The tables that the printed forms of a CFDI are filled into.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public class ventaarticulosDataTable : DataTable
        {
            public ventaarticulosDataTable() : base("ventaarticulos")
            {
                // Every column is text. reporte_cfdi fills them in this order: codigo takes
                // NoIdentificacion, and precio takes ValorUnitario.
                foreach (string m_columna in new[] { "cantidad", "codigo", "unidad", "descripcion", "precio", "importe" })
                    Columns.Add(m_columna, typeof(string));
            }
        }

        public class percepcionesDataTable : DataTable
        {
            public percepcionesDataTable() : base("percepciones")
            {
                Columns.Add("Tipo", typeof(string));
                Columns.Add("Clave", typeof(string));
                Columns.Add("Concepto", typeof(string));
                // Unlike ventaarticulos, the amounts are typed as double, so values put here must
                // convert to numbers.
                Columns.Add("ImporteGravado", typeof(double));
                Columns.Add("ImporteExento", typeof(double));
                Columns.Add("Importe", typeof(double));
            }
        }
    }
}
