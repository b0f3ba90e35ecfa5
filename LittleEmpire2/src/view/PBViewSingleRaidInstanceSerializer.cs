/*
 * Passes the field-less PBViewSingleRaidInstance to ProtoFields both ways, creating a new instance
 * when Read receives null.
 */
namespace view
{
    /// <summary>Reads and writes PBViewSingleRaidInstance for DataModelSerializer.</summary>
    public static class PBViewSingleRaidInstanceSerializer
    {
        /// <summary>
        /// Keep the returned reference; with null input it is the only handle on the new instance.
        /// </summary>
        public static global::view.PBViewSingleRaidInstance Read(global::view.PBViewSingleRaidInstance obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewSingleRaidInstance(), protoReader);
        public static void Write(global::view.PBViewSingleRaidInstance obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
