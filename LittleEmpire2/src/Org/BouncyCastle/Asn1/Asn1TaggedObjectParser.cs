/*
 * Exposes an ASN.1 tagged object's tag number and a parser for its contents.
 */
namespace Org.BouncyCastle.Asn1
{
    public interface Asn1TaggedObjectParser : IAsn1Convertible
    {
        int TagNo { get; }
        IAsn1Convertible GetObjectParser(int tag, bool isExplicit);
    }
}
