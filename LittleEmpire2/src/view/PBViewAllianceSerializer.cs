/*
 * Hands PBViewAlliance messages to the shared ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAlliance for DataModelSerializer.</summary>
    public static class PBViewAllianceSerializer
    {
        /// <summary>
        /// Null obj is replaced by a fresh instance so the helper always has a target.
        /// </summary>
        public static global::view.PBViewAlliance Read(global::view.PBViewAlliance obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAlliance(), protoReader);
        public static void Write(global::view.PBViewAlliance obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
