namespace Org.BouncyCastle.Crypto
{
    using System;

    /// <summary>
    /// Key agreement: Init with the object's own key parameters, then compute the shared BigInteger
    /// from a peer's public key.
    /// </summary>
    public interface IBasicAgreement
    {
        void Init(ICipherParameters parameters);
        int GetFieldSize();
        Org.BouncyCastle.Math.BigInteger CalculateAgreement(ICipherParameters pubKey);
    }
}
