/*
 * Converts PBViewBuilding.PBProduceType to and from a raw 32-bit integer on the protobuf stream.
 */
namespace view
{
    /// <summary>Reads and writes PBViewBuilding.PBProduceType for DataModelSerializer.</summary>
    public static class PBViewBuildingPBProduceTypeSerializer
    {
        /// <summary>
        /// Reads an int32 at the reader's current field and casts it with no range check. For
        /// example, 3 on the wire comes back as (PBProduceType)3.
        /// </summary>
        public static global::view.PBViewBuilding.PBProduceType Read(global::view.PBViewBuilding.PBProduceType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewBuilding.PBProduceType)protoReader.ReadInt32();
        /// <summary>
        /// Writes only the value. protobuf-net's ProtoWriter expects the field header to have been
        /// written before this call.
        /// </summary>
        public static void Write(global::view.PBViewBuilding.PBProduceType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
