/*
 * Accept and cancel callbacks for a simple dialog, each receiving a sender string.
 */
namespace EvleZo.interfaces
{
    public interface SimpleDialogAction
    {
        void onAceptar(string sender);

        void onCancelar(string sender);
    }
}
