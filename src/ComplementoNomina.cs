/*
 * Plain data holders for a payroll complement. They cover issuer and receiver data, perceptions
 * with optional overtime and two optional nested blocks, deductions, other payments with optional
 * subsidy and balance-compensation blocks, and incapacities. Every value, including amounts,
 * counts and dates, is a string that starts empty, and nothing here parses, validates or totals
 * it. Lists are created empty so callers can add to them at once, while single nested objects
 * start null and must be assigned before their fields are set.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldeRia
{
    public class CFDIV32NominaEmisor
    {
        public string Curp = "";
        public string RegistroPatronal = "";
        public string RfcPatronOrigen = "";
    }
    public class CFDIV32NominaReceptor
    {
        public string Curp = "";
        public string NumSeguridadSocial = "";
        public string FechaInicioRelLaboral = "";
        public string Antigüedad = "";
        public string TipoContrato = "";
        public string Sindicalizado = "";
        public string TipoJornada = "";
        public string TipoRegimen = "";
        public string NumEmpleado = "";
        public string Departamento = "";
        public string Puesto = "";
        public string RiesgoPuesto = "";
        public string PeriodicidadPago = "";
        public string Banco = "";
        public string CuentaBancaria = "";
        public string SalarioBaseCotApor = "";
        public string SalarioDiarioIntegrado = "";
        public string ClaveEntFed = "";
    }
    public class CFDIV32NominaPercepciones
    {
        /// <summary>
        /// These two blocks have no initializer, so they stay null until assigned and must be
        /// checked before their fields are read.
        /// </summary>
        public CFDIV32JubilacionPensionRetiro JubilacionPensionRetiro;
        public CFDIV32SeparacionIndemnizacion SeparacionIndemnizacion;

        /// <summary>
        /// The totals are kept apart from the Percepcion list, and nothing in this class keeps them
        /// equal to the sum of its ImporteGravado and ImporteExento values.
        /// </summary>
        public string TotalSueldos = "";
        public string TotalSeparacionIndemnizacion = "";
        public string TotalJubilacionPensionRetiro = "";
        public string TotalGravado = "";
        public string TotalExento = "";

        public List<CFDIV32NominaPercepcion> Percepcion = new List<CFDIV32NominaPercepcion>();

        /// <summary>
        /// These flags start false and nothing in these classes sets them, so whatever fills the
        /// object has to keep them in step with the totals and nested blocks above.
        /// </summary>
        public bool m_tieneSueldos = false;
        public bool m_tieneJubilacionPensionRetiro = false;
        public bool m_tieneSeparacionIndemnizacion = false;
    }
    public class CFDIV32NominaPercepcion
    {
        public string TipoPercepcion = "";
        public string Clave = "";
        public string Concepto = "";
        public string ImporteGravado = "";
        public string ImporteExento = "";

        /// <summary>
        /// Created empty for each perception, so a perception without overtime has an empty list
        /// rather than null.
        /// </summary>
        public List<CFDIV32NominaHorasExtra> HorasExtra = new List<CFDIV32NominaHorasExtra>();
    }

    public class CFDIV32NominaHorasExtra
    {
        public string Dias = "";
        public string TipoHoras = "";
        public string HorasExtra = "";
        public string ImportePagado = "";
    }
    public class CFDIV32JubilacionPensionRetiro
    {
        public string TotalUnaExhibicion = "";
        public string TotalParcialidad = "";
        public string MontoDiario = "";
        public string IngresoAcumulable = "";
        public string IngresoNoAcumulable = "";
    }
    public class CFDIV32SeparacionIndemnizacion
    {
        public string TotalPagado = "";
        public string NumAñosServicio = "";
        public string UltimoSueldoMensOrd = "";
        public string IngresoAcumulable = "";
        public string IngresoNoAcumulable = "";

    }
    public class CFDIV32NominaDeducciones
    {
        /// <summary>
        /// The totals are plain strings separate from the Deduccion list below, and the two flags
        /// start false with no logic tying them to either.
        /// </summary>
        public string TotalOtrasDeducciones = "";
        public string TotalImpuestosRetenidos = "";
        public List<CFDIV32NominaDeduccion> Deduccion = new List<CFDIV32NominaDeduccion>();

        public bool m_tieneotrasdeducciones = false;
        public bool m_tieneisr = false;
    }
    public class CFDIV32NominaDeduccion
    {
        public string TipoDeduccion = "";
        public string Clave = "";
        public string Concepto = "";
        public string Importe = "";
    }
    public class CFDIV32NominaOtroPago
    {
        public string TipoOtroPago = "";
        public string Clave = "";
        public string Concepto = "";
        public string Importe = "";
        /// <summary>
        /// Both nested blocks start null, so assign the one in use before setting its fields.
        /// </summary>
        public CFDIV32SubsidioAlEmpleo SubsidioAlEmpleo;
        public CFDIV32CompensacionSaldosAFavor CompensacionSaldosAFavor;
    }
    public class CFDIV32SubsidioAlEmpleo
    {
        public string SubsidioCausado = "";
    }
    public class CFDIV32CompensacionSaldosAFavor
    {
        public string SaldoAFavor = "";
        public string Año = "";
        public string RemanenteSalFav = "";
    }
    public class CFDIV32NominaIncapacidad
    {
        public string DiasIncapacidad = "";
        public string TipoIncapacidad = "";
        public string ImporteMonetario = "";
    }
}
