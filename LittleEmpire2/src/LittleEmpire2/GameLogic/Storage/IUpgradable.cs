/*
 * Stored data is migrated by filling this object from an untyped object of the previous version.
 */
namespace LittleEmpire2.GameLogic.Storage
{
	public interface IUpgradable
	{
		void InitFromPreviousVersion(object preObj);
	}
}
