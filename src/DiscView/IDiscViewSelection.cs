/*
 * Declares callbacks for after-select, left, double-left and right clicks, and raw mouse events.
 */
using System.Windows.Forms;

namespace GDRomExplorer.DiscView
{
    public interface IDiscViewSelection   
    {
        void HandleAfterSelect();
        void HandleDoubleLeftClicks();
        void HandleLeftClick();
        void HandleRightClick();
        void HandleMouseEvent(MouseEventArgs MouseEvent);
    }
}
