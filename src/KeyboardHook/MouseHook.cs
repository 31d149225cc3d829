/*
 * Declares callback delegate types: one taking x and y integers, one parameterless.
 */
namespace KeyboardHook
{
	public delegate void MouseUpdateEventHandler(int x, int y);
	public delegate void VoidCallback();
}
