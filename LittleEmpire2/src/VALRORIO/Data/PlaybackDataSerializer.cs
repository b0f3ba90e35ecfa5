/*
 * Passes PlaybackData between protobuf streams and ProtoFields, so DataModelSerializer can route
 * this type through one shared reader and writer.
 */
namespace VALRORIO.Data
{
    /// <summary>Reads and writes PlaybackData for DataModelSerializer.</summary>
    public static class PlaybackDataSerializer
    {
        /// <summary>
        /// A null obj makes Read fill a fresh PlaybackData and return it, so callers need not
        /// create one.
        /// </summary>
        public static global::VALRORIO.Data.PlaybackData Read(global::VALRORIO.Data.PlaybackData obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::VALRORIO.Data.PlaybackData(), protoReader);
        public static void Write(global::VALRORIO.Data.PlaybackData obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
