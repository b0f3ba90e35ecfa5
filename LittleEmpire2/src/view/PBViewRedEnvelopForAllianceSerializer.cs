/*
 * Sends PBViewRedEnvelopForAlliance through ProtoFields, creating a new envelope when Read is
 * given null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewRedEnvelopForAlliance for DataModelSerializer.</summary>
    public static class PBViewRedEnvelopForAllianceSerializer
    {
        /// <summary>
        /// A fresh envelope starts with status HAVE_LOTTERY and empty name strings before anything
        /// is read.
        /// </summary>
        public static global::view.PBViewRedEnvelopForAlliance Read(global::view.PBViewRedEnvelopForAlliance obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewRedEnvelopForAlliance(), protoReader);
        public static void Write(global::view.PBViewRedEnvelopForAlliance obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
