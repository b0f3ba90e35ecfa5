namespace Org.BouncyCastle.Crypto
{
    using Org.BouncyCastle.Math;

    /// <summary>
    /// A DSA-style signer over raw message bytes: Init with forSigning and the keys, then sign to
    /// an (r, s) BigInteger pair or verify one.
    /// </summary>
    public interface IDsa
    {
        string AlgorithmName { get; }
        void Init(bool forSigning, ICipherParameters parameters);
        BigInteger[] GenerateSignature(byte[] message);
        bool VerifySignature(byte[] message, BigInteger r, BigInteger s);
    }
}
