// Stand-in for Quricol.Barcode (QR codes), which is not served here.
using System;
using System.IO;

namespace Quricol.Barcode
{
    public enum ErrorCorrectionLevel { L, M, Q, H }

    public static class QRCode
    {
        public static void GetPng(Stream salida, string texto, int margen, int escala, ErrorCorrectionLevel nivel)
        {
            throw new NotImplementedException("Issue 9: código QR");
        }
    }
}
