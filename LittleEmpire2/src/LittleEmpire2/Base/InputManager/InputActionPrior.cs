/*
 * Four input action categories, numbered by position from INPUT_FIRST (0) to INPUT_UIAVI (3).
 */
namespace LittleEmpire2.Base.InputManager
{
	public enum InputActionPrior
	{
		INPUT_FIRST,
		INPUT_UI,
		INPUT_OP,
		INPUT_UIAVI
	}
}
