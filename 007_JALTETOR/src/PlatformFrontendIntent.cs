/*
 * Process-wide static state: a front-end intent string, plus a metagame load error flag and its
 * file status code.
 */
namespace JALTETOR
{
	public static class PlatformFrontendIntent
	{
		public static string FrontEndIntent;
    public static bool MetagameLoadError;
    public static JALTETOR.Save.FileStatus MetagameLoadErrorCode;
	}
}
