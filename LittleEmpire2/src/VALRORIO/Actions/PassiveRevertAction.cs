/*
 * Adds flags to the source warrior when started, then on Execute removes them and undoes the
 * passive effect of every effect in the spell config.
 */
using VALRORIO.Configs;
namespace VALRORIO.Actions
{
	/// <summary>
	/// 被动技能: 还原
	/// </summary>
	class PassiveRevertAction : WarAction
	{
		internal SpellConfig config;
		private int[] flags;

		public PassiveRevertAction()
		{
		}
		public void Start(Warrior source, float duration, int[] flags, SpellConfig config)
		{
			source.AddFlags(flags);
			this.Duration = duration;
			this.config = config;
			this.flags = flags;
			base.Start(source);
		}

		public int GetSpellType()
		{
			return this.config.type;
		}

		protected override void OnFinished()
		{
			this.config = null;
			base.OnFinished();
		}
		protected override void Execute()
		{
			// Execute reads config, so it has to run before OnFinished clears it.
			this.source.RemoveFlags(this.flags);
			foreach (var effectConfig in this.config.Effects)
			{
				effectConfig.RevertExecutePassive(this.source);
			}
		}
	}
}
