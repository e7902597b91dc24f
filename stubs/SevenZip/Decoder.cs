// Stand-in for the LZMA SDK's SevenZip.Compression.LZMA.Decoder (and SevenZip.ICodeProgress): decoding is done by SharpCompress.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        private byte[] _properties;

        /// <summary>The 5 property bytes at the head of an .lzma file (lc/lp/pb and the dictionary size).</summary>
        public void SetDecoderProperties(byte[] properties)
        {
            _properties = (byte[])properties.Clone();
        }

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            using (var lzma = new LzmaStream(_properties, inStream, inSize, outSize))
            {
                lzma.CopyTo(outStream);
            }
            if (progress != null)
            {
                progress.SetProgress(inSize, outSize);
            }
        }
    }
}
