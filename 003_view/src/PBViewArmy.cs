#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewArmy")]
    public partial class PBViewArmy : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"soldierLevel")]
        public global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierLevel> soldierLevel { get; set; } = new global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierLevel>();
        [global::ProtoBuf.ProtoMember(2, Name=@"soldiers")]
        public global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierCount> soldiers { get; set; } = new global::System.Collections.Generic.List<view.PBViewArmy.PBViewArmySoldierCount>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewArmySoldierCount")]
        public partial class PBViewArmySoldierCount : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"count")]
            public int count { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"type")]
            public int type { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewArmySoldierLevel")]
        public partial class PBViewArmySoldierLevel : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"level")]
            public int level { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"type")]
            public int type { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
