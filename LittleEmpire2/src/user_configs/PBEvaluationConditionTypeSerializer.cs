/*
 * Moves the enum as a raw int32 in both directions using plain casts. No name lookup or range
 * check happens.
 */
namespace user_configs
{
    /// <summary>Reads and writes PBEvaluationConditionType for DataModelSerializer.</summary>
    public static class PBEvaluationConditionTypeSerializer
    {
        /// <summary>
        /// obj is ignored. Whatever int32 comes next, for example 7, becomes a value of this enum.
        /// </summary>
        public static global::user_configs.PBEvaluationConditionType Read(global::user_configs.PBEvaluationConditionType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::user_configs.PBEvaluationConditionType)protoReader.ReadInt32();
        /// <summary>
        /// The underlying number is written as it is.
        /// </summary>
        public static void Write(global::user_configs.PBEvaluationConditionType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
