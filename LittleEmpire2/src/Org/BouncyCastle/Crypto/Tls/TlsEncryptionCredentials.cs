namespace Org.BouncyCastle.Crypto.Tls
{
    /// <summary>
    /// Credentials that can decrypt an encrypted pre-master secret into raw bytes.
    /// </summary>
    public interface TlsEncryptionCredentials : TlsCredentials
    {
        byte[] DecryptPreMasterSecret(byte[] encryptedPreMasterSecret);
    }
}
