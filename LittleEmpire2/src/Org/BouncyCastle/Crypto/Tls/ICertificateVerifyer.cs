namespace Org.BouncyCastle.Crypto.Tls
{
    using Org.BouncyCastle.Asn1.X509;
    using System;

    /// <summary>
    /// Decides whether a certificate chain is acceptable for a target Uri.
    /// </summary>
    public interface ICertificateVerifyer
    {
        bool IsValid(Uri targetUri, X509CertificateStructure[] certs);
    }
}
