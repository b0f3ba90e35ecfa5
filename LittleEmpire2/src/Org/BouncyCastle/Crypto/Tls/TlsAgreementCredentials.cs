namespace Org.BouncyCastle.Crypto.Tls
{
    /// <summary>
    /// Credentials that derive agreement bytes from a peer's public key.
    /// </summary>
    public interface TlsAgreementCredentials : TlsCredentials
    {
        byte[] GenerateAgreement(AsymmetricKeyParameter peerPublicKey);
    }
}
