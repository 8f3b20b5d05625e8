using CommonTypesParms;		// all my enums

namespace CommonTypesParms
{
	/// <summary>
	/// Summary description for UserLoginResult.
	/// </summary>
	public enum userLoginResult { OK , Invalid, Quit, Cancel };
}
