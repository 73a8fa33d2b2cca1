/*
 * Declares a void handler delegate that takes no arguments at all.
 */
namespace LormeVel.FLE
{
	public delegate void EventHandlerFunction();
}
