/*
 * Delegates PBViewUserDailyTask to ProtoFields. Read uses a new task object when obj is null and
 * otherwise reads into the caller's instance.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserDailyTask for DataModelSerializer.</summary>
    public static class PBViewUserDailyTaskSerializer
    {
        public static global::view.PBViewUserDailyTask Read(global::view.PBViewUserDailyTask obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserDailyTask(), protoReader);
        public static void Write(global::view.PBViewUserDailyTask obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
