namespace Org.BouncyCastle.Crypto.Tls
{
    /// <summary>
    /// Builds a TlsCipher from integer codes for the encryption and MAC algorithms.
    /// </summary>
    public interface TlsCipherFactory
    {
        TlsCipher CreateCipher(TlsContext context, int encryptionAlgorithm, int macAlgorithm);
    }
}
