/*
 * Exposes a single read-only Value of type T for event payloads.
 */
namespace GDRomExplorer.Events
{
	public interface IEventArgs<T>
	{
		T Value { get; }
	}
}
