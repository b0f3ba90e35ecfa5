/*
 * Reads and writes the UserSex enum as a plain 32-bit integer rather than as a nested message.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserSimple.UserSex for DataModelSerializer.</summary>
    public static class PBViewUserSimpleUserSexSerializer
    {
        /// <summary>
        /// The obj argument is ignored. The value comes only from protoReader.ReadInt32, cast to
        /// the enum with no range check.
        /// </summary>
        public static global::view.PBViewUserSimple.UserSex Read(global::view.PBViewUserSimple.UserSex obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewUserSimple.UserSex)protoReader.ReadInt32();
        public static void Write(global::view.PBViewUserSimple.UserSex obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
