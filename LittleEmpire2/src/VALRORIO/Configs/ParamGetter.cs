/*
 * Returns a double config parameter for a given Bullet.
 */
using VALRORIO.Actions;

namespace VALRORIO.Configs
{
	public interface ParamGetter
	{
		double Get(Bullet bullet);
	}
}
