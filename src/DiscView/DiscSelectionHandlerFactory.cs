/*
 * Declares one factory method that turns an untyped handle into an IDiscViewSelection.
 */
using System.Windows.Forms;

namespace GDRomExplorer.DiscView
{
	public interface DiscSelectionHandlerFactory
	{
		IDiscViewSelection newSelectionHandlers(object Handle);
	}
}
