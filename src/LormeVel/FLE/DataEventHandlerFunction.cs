/*
 * Declares a void handler delegate that receives a single CEvent argument.
 */
namespace LormeVel.FLE
{
	public delegate void DataEventHandlerFunction(CEvent e);
}
