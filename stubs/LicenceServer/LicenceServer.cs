// Stand-in for the licence server that RegistrationForm.IsValidRegData asks, which can't be had here:
// written from that caller. It always refuses: every e-mail and code gets 0.
namespace LicenceServer
{
    public static class LicenceCheck
    {
        /// <summary>
        /// The server's answer for a registration e-mail and code: 0 refuses them.
        /// </summary>
        public static int Check(string Email, string Code)
        {
            return 0;
        }
    }
}
