namespace LittleEmpire2.GameLogic.Conf
{
	/// <summary>
	/// Story scene ids (PBScenarioConf.scenarioId) that the code plays by name. Nothing in the tree
	/// fixes them: numbered in order from 1, as 0 stands for no scene.
	/// </summary>
	public static class ScenarioIds
	{
		public const int PREMOVIESTORY = 1;
	}
}
