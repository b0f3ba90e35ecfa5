namespace VALRORIO
{
    /// <summary>
    /// A yes-or-no test that an Army must pass.
    /// </summary>
    public interface IConstrainChecker
    {
        bool Pass(Army army);
    }
}
