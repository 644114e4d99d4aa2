/*
 * Holds the configured username that Main sets and the pages pass to DBHandler.
 */
namespace PELRANIA
{
    public static class UserSession
    {
        public static string Username { get; set; }
    }
}
