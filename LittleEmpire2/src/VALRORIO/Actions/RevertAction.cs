/*
 * Runs a stored callback on Execute after a duration set at start; the callback is dropped when
 * the action finishes, so each Start needs a new one.
 */
namespace VALRORIO.Actions
{
	using Configs;
	using VALRORIO.Utils;
	/// <summary>
	/// 只有执行时效果回调函数
	/// </summary>
	internal class RevertAction : WarAction
	{
		private RunHandler handler;
		public RevertAction()
		{
		}
		public void Start(Warrior source, float duration, RunHandler handler)
		{
			this.Duration = duration;
			this.handler = handler;
			base.Start(source);
		}

		protected override void OnFinished()
		{
			this.handler = null;
			base.OnFinished();
		}
		protected override void Execute()
		{
			if (handler != null) handler();
		}
	}
}
