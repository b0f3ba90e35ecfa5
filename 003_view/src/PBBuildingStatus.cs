#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::ProtoBuf.ProtoContract(Name=@"PBBuildingStatus")]
    public enum PBBuildingStatus
    {
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
