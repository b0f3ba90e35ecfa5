/*
 * Sends PBViewRaidInstance through ProtoFields, creating a new instance when Read receives null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewRaidInstance for DataModelSerializer.</summary>
    public static class PBViewRaidInstanceSerializer
    {
        /// <summary>
        /// The substituted instance comes with its instances list already allocated and empty.
        /// </summary>
        public static global::view.PBViewRaidInstance Read(global::view.PBViewRaidInstance obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewRaidInstance(), protoReader);
        public static void Write(global::view.PBViewRaidInstance obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
