/*
 * Encodes the PBAllianceInstanceStatus enum as a plain Int32 in both directions, without going
 * through ProtoFields.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceInstance.PBAllianceInstanceStatus for DataModelSerializer.</summary>
    public static class PBViewAllianceInstancePBAllianceInstanceStatusSerializer
    {
        /// <summary>
        /// obj is ignored; the raw Int32 is cast with no range check, so a wire value of 7 yields a
        /// status holding 7 even if no member is named for it.
        /// </summary>
        public static global::view.PBViewAllianceInstance.PBAllianceInstanceStatus Read(global::view.PBViewAllianceInstance.PBAllianceInstanceStatus obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewAllianceInstance.PBAllianceInstanceStatus)protoReader.ReadInt32();
        public static void Write(global::view.PBViewAllianceInstance.PBAllianceInstanceStatus obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
