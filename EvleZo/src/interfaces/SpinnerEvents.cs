/*
 * Reports a spinner's new float value along with a long product number.
 */
namespace EvleZo.interfaces
{
    public interface SpinnerEvents
    {
        void onChangeSpinnerValue(float valorNuevo, long numeroProducto);
    }
}
