namespace DaldeRia
{
public class codificador
{
    #region metodos
    /// <summary>
    /// Encodes a text: each character goes through caracter, then the descending and ascending
    /// sums of the result are written one after the other.
    /// </summary>
    public static string codifica(string m_cadena)
    {
        string m_nombre = "";
        foreach (char c in m_cadena)
            m_nombre += caracter(c.ToString());
        return nombre_suma_descendente(m_nombre).ToString() + nombre_suma_ascendente(m_nombre).ToString();
    }//funcion

    /// <summary>
    /// Maps a one-character string: a space becomes "Z", a period or apostrophe becomes "Y",
    /// anything else comes back unchanged.
    /// </summary>
    private static string caracter(string m_cad)
    {
        if (m_cad == " ")
            return "Z";
        else if (m_cad == "." || m_cad == "'")
            return "Y";
        else return m_cad;
    }//funcion

    /// <summary>
    /// Walks the name from its last character to its first, adding each character code plus its
    /// 1-based position from the end. Example: "AB" gives ('B'+1)+('A'+2) = 67+67 = 134.
    /// </summary>
    private static long nombre_suma_descendente(string m_nombre)
    {
        long suma = 0;
        int x = 1;
        while (x <= m_nombre.Length)
        {
            char l = m_nombre[m_nombre.Length - x];
            suma += (l + x++);
        }
        return suma;
    }//funcion

    private static long nombre_suma_ascendente(string m_nombre)
    {
        long suma = 0;
        for (int i = 0; i < m_nombre.Length; i++)
        {
            char l = m_nombre[i];
            // Even positions subtract 1 and odd positions subtract 2. Example: "AB" gives 64+64 =
            // 128.
            suma += ((i % 2) == 0) ? (l - 1) : (l - 2);
        }
        return suma;
    }//funcion   
    #endregion     
}//clase
}//nombre_espacio
