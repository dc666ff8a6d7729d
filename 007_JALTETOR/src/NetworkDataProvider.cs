using System;

namespace JALTETOR
{
    /// <summary>
    /// The online account service. There is no sign-in service here: a login never completes and
    /// gives no access token.
    /// </summary>
    public static class NetworkDataProvider
    {
        public static void Login(Action onLoggedIn)
        {
        }
    }
}
