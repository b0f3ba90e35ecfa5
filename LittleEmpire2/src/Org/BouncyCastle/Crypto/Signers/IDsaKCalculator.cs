namespace Org.BouncyCastle.Crypto.Signers
{
    using Org.BouncyCastle.Math;
    using Org.BouncyCastle.Security;

    /// <summary>
    /// Supplies DSA nonces k below n, either random through the SecureRandom Init or derived from
    /// key d and the message; IsDeterministic tells which.
    /// </summary>
    public interface IDsaKCalculator
    {
        BigInteger NextK();
        void Init(BigInteger n, SecureRandom random);
        void Init(BigInteger n, BigInteger d, byte[] message);
        bool IsDeterministic { get; }
    }
}
