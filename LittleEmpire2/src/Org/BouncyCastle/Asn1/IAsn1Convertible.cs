/*
 * The base contract for ASN.1 parsers here: each can convert itself into an Asn1Object.
 */
namespace Org.BouncyCastle.Asn1
{
    public interface IAsn1Convertible
    {
        Asn1Object ToAsn1Object();
    }
}
