/*
 * Passes PBViewArenaRevenge messages to the generic ProtoFields reader and writer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewArenaRevenge for DataModelSerializer.</summary>
    public static class PBViewArenaRevengeSerializer
    {
        /// <summary>
        /// With a null obj a fresh message is created, so ProtoFields.Read always gets a target.
        /// </summary>
        public static global::view.PBViewArenaRevenge Read(global::view.PBViewArenaRevenge obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewArenaRevenge(), protoReader);
        public static void Write(global::view.PBViewArenaRevenge obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
