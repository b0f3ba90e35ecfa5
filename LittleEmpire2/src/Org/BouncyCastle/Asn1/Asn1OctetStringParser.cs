/*
 * Exposes the content of an ASN.1 octet string as a readable Stream.
 */
namespace Org.BouncyCastle.Asn1
{
    using System.IO;

    public interface Asn1OctetStringParser : IAsn1Convertible
    {
        Stream GetOctetStream();
    }
}
