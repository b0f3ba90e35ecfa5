namespace Org.BouncyCastle.Crypto.Tls
{
    using System.IO;

    /// <summary>
    /// Wraps a stream with compression or decompression; each method takes one stream.
    /// </summary>
    public interface TlsCompression
    {
        Stream Compress(Stream output);
        Stream Decompress(Stream output);
    }
}
