/*
 * Callback for changing the toolbar to a given Android Color.
 */
using Android.Graphics;

namespace EvleZo.interfaces
{
    public interface ToolbarActions
    {
        void cambiarColorToolbar(Color color);
    }
}
