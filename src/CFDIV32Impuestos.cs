/*
 * Groups two tax total strings with lists of withheld and transferred tax entries.
 */
using System.Collections.Generic;
using System.Xml.Xsl;

namespace DaldeRia
{
    public class CFDIV32Impuestos
    {
        /// <summary>
        /// These totals are stored as given and are not computed from the lists below.
        /// </summary>
        public string totalImpuestosRetenidos = "";
        public string totalImpuestosTrasladados = "";
        /// <summary>
        /// Both lists start empty rather than null.
        /// </summary>
        public List<CFDIV32Retencion> Retenciones = new List<CFDIV32Retencion>();
        public List<CFDIV32Traslado> Traslados = new List<CFDIV32Traslado>();

    }
}
