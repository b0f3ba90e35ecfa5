/*
 * Reads the elements of an ASN.1 set one at a time through ReadObject.
 */
namespace Org.BouncyCastle.Asn1
{
    public interface Asn1SetParser : IAsn1Convertible
    {
        IAsn1Convertible ReadObject();
    }
}
