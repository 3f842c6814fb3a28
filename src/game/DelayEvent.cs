/*
 * Declares DelayEvent in game, an empty class with no members.
 */
namespace game
{
	public class DelayEvent
	{
	}
}
