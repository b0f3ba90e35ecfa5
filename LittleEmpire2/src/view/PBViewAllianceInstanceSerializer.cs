/*
 * Static read and write pair that sends PBViewAllianceInstance through the ProtoFields helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceInstance for DataModelSerializer.</summary>
    public static class PBViewAllianceInstanceSerializer
    {
        /// <summary>
        /// A null obj is swapped for a fresh instance before ProtoFields.Read runs; its result is
        /// what callers receive.
        /// </summary>
        public static global::view.PBViewAllianceInstance Read(global::view.PBViewAllianceInstance obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceInstance(), protoReader);
        public static void Write(global::view.PBViewAllianceInstance obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
