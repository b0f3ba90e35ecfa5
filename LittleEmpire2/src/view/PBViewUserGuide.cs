/*
 * Protobuf contract for a guide record holding guideGid, an isLogin flag and a status of the
 * nested PBGuideStatus enum, plus the extension store. PBGuideStatus has its own serializer that
 * moves it as a raw Int32.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserGuide")]
    public partial class PBViewUserGuide : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"guideGid")]
        public int guideGid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"isLogin")]
        public bool isLogin { get; set; }
        /// <summary>
        /// An enum property starts at 0, and COMPLETE is the only named value and equals 0, so a
        /// new instance reports COMPLETE until a different integer is stored.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"status")]
        public view.PBViewUserGuide.PBGuideStatus status { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBGuideStatus")]
        public enum PBGuideStatus
        {
            [global::ProtoBuf.ProtoEnum(Name=@"COMPLETE", Value=0)] COMPLETE = 0,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
