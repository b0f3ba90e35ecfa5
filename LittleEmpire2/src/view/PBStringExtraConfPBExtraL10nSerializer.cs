/*
 * Carries PBStringExtraConf.PBExtraL10n as a raw int32 on the protobuf stream.
 */
namespace view
{
    /// <summary>Reads and writes PBStringExtraConf.PBExtraL10n for DataModelSerializer.</summary>
    public static class PBStringExtraConfPBExtraL10nSerializer
    {
        /// <summary>
        /// The enum names no members, so every number read casts to an unnamed value. The obj
        /// argument is ignored.
        /// </summary>
        public static global::view.PBStringExtraConf.PBExtraL10n Read(global::view.PBStringExtraConf.PBExtraL10n obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBStringExtraConf.PBExtraL10n)protoReader.ReadInt32();
        public static void Write(global::view.PBStringExtraConf.PBExtraL10n obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
