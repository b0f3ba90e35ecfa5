// Stand-in for the Facebook SDK's handler and result types that Facebook/Unity/Mobile extends; sign-in is not rebuilt and nothing here is called.
namespace Facebook.Unity
{
	public interface IFacebookCallbackHandler
	{
	}

	public interface IFacebookResultHandler
	{
	}

	public class ResultContainer
	{
	}
}
