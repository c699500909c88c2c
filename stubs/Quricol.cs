// Stand-in for Quricol.Barcode (QR codes), which is not served here. Only the members the program
// calls. The code itself is made by the NuGet package QRCoder; this file draws its modules into a
// PNG with the given quiet-zone margin and module size, both in modules and pixels.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace Quricol.Barcode
{
    public enum ErrorCorrectionLevel { L, M, Q, H }

    public static class QRCode
    {
        public static void GetPng(Stream salida, string texto, int margen, int escala, ErrorCorrectionLevel nivel)
        {
            using (QRCodeGenerator generador = new QRCodeGenerator())
            using (QRCodeData datos = generador.CreateQrCode(texto, (QRCodeGenerator.ECCLevel)System.Enum.Parse(typeof(QRCodeGenerator.ECCLevel), nivel.ToString())))
            {
                // QRCoder's matrix carries its own quiet zone around the symbol; it is cut away so
                // the margin asked for is the only one.
                int lado = 21 + 4 * (datos.Version - 1);
                int borde = (datos.ModuleMatrix.Count - lado) / 2;
                int pixeles = (lado + 2 * margen) * escala;
                using (Bitmap imagen = new Bitmap(pixeles, pixeles))
                {
                    using (Graphics g = Graphics.FromImage(imagen))
                    {
                        g.Clear(Color.White);
                        for (int fila = 0; fila < lado; fila++)
                            for (int columna = 0; columna < lado; columna++)
                                if (datos.ModuleMatrix[borde + fila][borde + columna])
                                    g.FillRectangle(Brushes.Black, (margen + columna) * escala, (margen + fila) * escala, escala, escala);
                    }
                    imagen.Save(salida, ImageFormat.Png);
                }
            }
        }
    }
}
