/*
 * A key pair generator: call Init with the generation parameters before calling GenerateKeyPair.
 */
namespace Org.BouncyCastle.Crypto
{
    public interface IAsymmetricCipherKeyPairGenerator
    {
        void Init(KeyGenerationParameters parameters);
        AsymmetricCipherKeyPair GenerateKeyPair();
    }
}
