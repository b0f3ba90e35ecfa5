namespace Org.BouncyCastle.Crypto
{
    /// <summary>
    /// A signer that can also recover message content carried inside a signature.
    /// </summary>
    public interface ISignerWithRecovery : ISigner
    {
        bool HasFullMessage();
        byte[] GetRecoveredMessage();
        void UpdateWithRecoveredMessage(byte[] signature);
    }
}
