/*
 * Converts PBResortBagMessage.Category to and from its protobuf integer form for the shared
 * serializer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBResortBagMessage.Category for DataModelSerializer.</summary>
    public static class PBResortBagMessageCategorySerializer
    {
        /// <summary>
        /// The incoming obj is ignored; the Int32 read is cast straight to Category, so a number
        /// with no named member still comes back as a Category value.
        /// </summary>
        public static global::rpc.PBResortBagMessage.Category Read(global::rpc.PBResortBagMessage.Category obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBResortBagMessage.Category)protoReader.ReadInt32();
        /// <summary>
        /// Writes the enum's underlying int.
        /// </summary>
        public static void Write(global::rpc.PBResortBagMessage.Category obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
