namespace Org.BouncyCastle.Crypto.Tls
{
    /// <summary>
    /// A TLS session held by ID: export its parameters, check whether it can be resumed, or
    /// invalidate it.
    /// </summary>
    public interface TlsSession
    {
        SessionParameters ExportSessionParameters();
        byte[] SessionID { get; }
        void Invalidate();
        bool IsResumable { get; }
    }
}
