/*
 * Holds scene and fog settings for one instance art id as a protobuf-net message, with int colour
 * and light fields and float fog distances.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBInstanceArtConf")]
    public partial class PBInstanceArtConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// fogColors, sceneColor and sceneLights are plain ints, and this class gives them no
        /// further structure.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"fogColors")]
        public int fogColors { get; set; }
        /// <summary>
        /// float members travel as 32-bit fixed-width values, so they round-trip exactly; no
        /// ordering between fogStart and fogEnd is checked here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"fogEnd")]
        public float fogEnd { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"fogStart")]
        public float fogStart { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"id")]
        public int id { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"scene")]
        public string scene { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"sceneColor")]
        public int sceneColor { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"sceneLights")]
        public int sceneLights { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
