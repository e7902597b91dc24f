// Stand-in for ThoughtWorks.QRCode.Codec.QRCodeEncoder: the symbol is made by QRCoder and drawn at the requested scale.
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            ALPHA_NUMERIC,
            NUMERIC,
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            L,
            M,
            Q,
            H
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        public int QRCodeScale { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        /// <summary>0 picks the smallest version that holds the data.</summary>
        public int QRCodeVersion { get; set; }

        public Bitmap Encode(string content)
        {
            var ecc = (QRCodeGenerator.ECCLevel)System.Enum.Parse(typeof(QRCodeGenerator.ECCLevel), QRCodeErrorCorrect.ToString());
            using (var data = QRCodeGenerator.GenerateQrCode(content, ecc, QRCodeEncodeMode == ENCODE_MODE.BYTE, false,
                       QRCodeGenerator.EciMode.Default, QRCodeVersion > 0 ? QRCodeVersion : -1))
            {
                int scale = QRCodeScale > 0 ? QRCodeScale : 1;
                int size = data.ModuleMatrix.Count;
                var bmp = new Bitmap(size * scale, size * scale);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int y = 0; y < size; y++)
                        for (int x = 0; x < size; x++)
                            if (data.ModuleMatrix[y][x])
                                g.FillRectangle(Brushes.Black, x * scale, y * scale, scale, scale);
                }
                return bmp;
            }
        }
    }
}
