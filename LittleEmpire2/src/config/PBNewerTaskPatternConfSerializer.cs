/*
 * Adapts PBNewerTaskPatternConf to ProtoReader and ProtoWriter by forwarding both directions to
 * the shared ProtoFields helper.
 */
namespace config
{
    /// <summary>Reads and writes PBNewerTaskPatternConf for DataModelSerializer.</summary>
    public static class PBNewerTaskPatternConfSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new instance before reading, so the helper always fills a
        /// real object; callers get back whatever ProtoFields.Read returns.
        /// </summary>
        public static global::config.PBNewerTaskPatternConf Read(global::config.PBNewerTaskPatternConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::config.PBNewerTaskPatternConf(), protoReader);
        /// <summary>
        /// Passes obj straight through, with no null substitution.
        /// </summary>
        public static void Write(global::config.PBNewerTaskPatternConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
