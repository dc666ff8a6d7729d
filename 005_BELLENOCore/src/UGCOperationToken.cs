namespace BELLENO.Core
{
	/// <summary>
	/// Handed out by IPlatformAccount.BeginUGCAction and given back to EndUGCAction when the
	/// user-content action is over.
	/// </summary>
	public class UGCOperationToken
	{
	}
}
