namespace Org.BouncyCastle.Crypto.Tls
{
    /// <summary>
    /// Chooses client credentials for a given context and certificate request.
    /// </summary>
    public interface IClientCredentialsProvider
    {
        TlsCredentials GetClientCredentials(TlsContext context, CertificateRequest certificateRequest);
    }
}
