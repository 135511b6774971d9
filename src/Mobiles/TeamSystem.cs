/*
 * Two classes with empty static Initialize methods; they set nothing up.
 */
namespace Server.Mobiles
{
    public class TeamRegistry
    {
        public static void Initialize()
        {
        }
    }
    public class Team
    {
		public static void Initialize()
		{
		}
    }
}
