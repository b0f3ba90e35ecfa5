/*
 * Maps the PBBaseMessage.Action enum to and from a protobuf int32, so the enum goes over the wire
 * as its underlying number.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBaseMessage.Action for DataModelSerializer.</summary>
    public static class PBBaseMessageActionSerializer
    {
        /// <summary>
        /// The obj argument is ignored. The int32 that is read is cast straight to Action, so a
        /// number with no named member still comes back as an Action value.
        /// </summary>
        public static global::rpc.PBBaseMessage.Action Read(global::rpc.PBBaseMessage.Action obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBBaseMessage.Action)protoReader.ReadInt32();
        /// <summary>
        /// Writing the cast int means the wire value changes if an enum member's number changes.
        /// </summary>
        public static void Write(global::rpc.PBBaseMessage.Action obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
