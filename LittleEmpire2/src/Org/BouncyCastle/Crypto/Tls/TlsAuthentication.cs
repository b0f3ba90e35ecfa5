namespace Org.BouncyCastle.Crypto.Tls
{
    /// <summary>
    /// A client-side TLS hook: it receives the server certificate, then answers a certificate
    /// request with credentials.
    /// </summary>
    public interface TlsAuthentication
    {
        void NotifyServerCertificate(Certificate serverCertificate);
        TlsCredentials GetClientCredentials(TlsContext context, CertificateRequest certificateRequest);
    }
}
