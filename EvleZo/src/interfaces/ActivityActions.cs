/*
 * Lets a host pass activity results on and query or clear selection mode and expanded items.
 */
using Android.Content;

namespace EvleZo.interfaces
{
    public interface ActivityActions
    {
        void activityResult(Intent data, int activityCode);

        bool isModoSeleccion();

        void quitarModoSeleccion();

        bool isItemExpandido();

        void cerrarItems();
    }
}
