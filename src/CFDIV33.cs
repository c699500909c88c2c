using System;
using System.Collections.Generic;

namespace DaldeRia
{
    public class CFDIV33
    {
        public List<CFDIV33Concepto> Conceptos = new List<CFDIV33Concepto>();

        public static CFDIV33 LeerCFDIdeXML33(string m_ruta)
        {
            throw new NotImplementedException("Issue 4: importar CFDIs");
        }
    }
}
