namespace Org.BouncyCastle.Crypto.Tls
{
    /// <summary>
    /// The base credentials type: every credential kind here exposes its Certificate.
    /// </summary>
    public interface TlsCredentials
    {
        Certificate Certificate { get; }
    }
}
