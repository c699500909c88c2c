using System;
using System.Windows.Forms;

namespace DaldeRia
{
    public class formCatalogoContribuyentesAgregar : Form
    {
        public string m_funcion = "", m_rfc = "", m_contribuyente = "", m_cp = "", m_pais = "", m_estado = "", m_municipio = "", m_localidad = "", m_colonia = "", m_numexterior = "", m_numinterior = "", m_calle = "";

        public formCatalogoContribuyentesAgregar()
        {
            throw new NotImplementedException("Issue 3: catálogo de contribuyentes");
        }
    }
}
