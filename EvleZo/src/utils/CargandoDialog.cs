/*
 * Wraps ProgressDialog as a non-cancelable loading dialog that shows itself on construction. It
 * shows either a message with a 0 to 100 bar or an indeterminate spinner with a default text.
 */
using Android.App;
using Android.Content;

namespace EvleZo.utils
{
    public class CargandoDialog : ProgressDialog
    {
        private static int PROGRESO_MAXIMO = 100;

        public CargandoDialog(Context context, string mensaje) : base(context){
            SetMessage(mensaje);
            SetCancelable(false);
            SetProgressStyle(ProgressDialogStyle.Horizontal);

            Max = PROGRESO_MAXIMO;

            Show();
        }

        /// <summary>
        /// Values below 100 move the bar; 100 or more dismisses the dialog, so 99 followed by 100
        /// closes it.
        /// </summary>
        public void setProgress(int progreso) {
            if (progreso < PROGRESO_MAXIMO)
            {
                this.Progress = progreso;
            }
            else {
                ocultar();
            }
        }

        public CargandoDialog(Context context) : base(context)
        {
            SetMessage("Cargando...");
            SetCancelable(false);
            Indeterminate = true;
            Show();
        }

        public void ocultar() {
            this.Dismiss();
        }

    }
}
