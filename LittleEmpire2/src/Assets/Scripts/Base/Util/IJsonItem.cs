namespace Assets.Scripts.Base.Util
{
    /// <summary>
    /// An object that JSONUtils saves through the plain JSON object it turns itself into, and
    /// reads back from one.
    /// </summary>
    public interface IJsonItem
    {
        object ToJsonObject();

        void FromJsonObject(object obj);
    }
}
