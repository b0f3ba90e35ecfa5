/*
 * Casts PBGrabProb to and from a protobuf int32 for the serializer.
 */
namespace view
{
    /// <summary>Reads and writes PBViewPVPOpponent.PBGrabProb for DataModelSerializer.</summary>
    public static class PBViewPVPOpponentPBGrabProbSerializer
    {
        /// <summary>
        /// The cast accepts any int: 1 becomes EASY_TARGET, while 9 yields an enum value that
        /// matches no declared member.
        /// </summary>
        public static global::view.PBViewPVPOpponent.PBGrabProb Read(global::view.PBViewPVPOpponent.PBGrabProb obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewPVPOpponent.PBGrabProb)protoReader.ReadInt32();
        public static void Write(global::view.PBViewPVPOpponent.PBGrabProb obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
