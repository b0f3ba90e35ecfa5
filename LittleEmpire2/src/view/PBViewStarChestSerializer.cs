/*
 * Routes PBViewStarChest reads and writes to ProtoFields, creating the target on Read when obj is
 * null and returning ProtoFields.Read's result rather than obj.
 */
namespace view
{
    /// <summary>Reads and writes PBViewStarChest for DataModelSerializer.</summary>
    public static class PBViewStarChestSerializer
    {
        public static global::view.PBViewStarChest Read(global::view.PBViewStarChest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewStarChest(), protoReader);
        public static void Write(global::view.PBViewStarChest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
