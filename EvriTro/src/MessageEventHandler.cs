/*
 * Declares the parameterless callback signature raised when a listened message arrives.
 */
namespace EvriTro
{
	public delegate void MessageEventHandler();
}
