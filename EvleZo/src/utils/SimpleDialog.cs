/*
 * Shows a modal message dialog as soon as it is built. The HttpClient messages for a timeout and
 * for a failed connection, matched by their endings, are replaced with Spanish texts. The
 * four-argument form reports button presses to the context when it implements SimpleDialogAction
 * and passes sender back, so one activity can tell its dialogs apart.
 */
using Android.App;
using Android.Content;
using EvleZo.interfaces;
using System;

namespace EvleZo.utils
{
    public class SimpleDialog : AlertDialog
    {
        public SimpleDialog(Context context, String mensaje) : base(context)
        {
            if (mensaje.EndsWith("A task was canceled."))
            {
                SetMessage("Se agoto el tiempo de espera de conexion con el servidor.");
            }
            else if(mensaje.EndsWith("An error occurred while sending the request"))
            {
                SetMessage("No se pudo establecer conexion con el servidor.");
            }
            else
            {
                SetMessage(mensaje);
            }
            SetButton("Aceptar", (s, args) => { });
            // Calling SetCancelable(false) after Show means the back key and outside taps never
            // close the dialog; only a button does.
            Show();
            SetCancelable(false);
        }

        public SimpleDialog(Context context, String mensaje, Boolean cancelable, string sender) : base(context)
        {
            if (mensaje.EndsWith("A task was canceled."))
            {
                SetMessage("Se agoto el tiempo de espera de conexion con el servidor.");
            }
            else if (mensaje.EndsWith("An error occurred while sending the request"))
            {
                SetMessage("No se pudo establecer conexion con el servidor.");
            }
            else
            {
                SetMessage(mensaje);
            }

            // cancelable only decides whether a Cancelar button appears; the dialog cannot be
            // cancelled either way.
            if (cancelable)
            {
                

                SetButton("Aceptar", (s, args) =>
                {
                    // If the context does not implement SimpleDialogAction, the buttons just close
                    // the dialog.
                    if (context is SimpleDialogAction)
                    {
                        ((SimpleDialogAction)context).onAceptar(sender);
                    }
                });

                SetButton2("Cancelar", (s, args) =>
                {
                    if (context is SimpleDialogAction)
                    {
                        ((SimpleDialogAction)context).onCancelar(sender);
                    }
                });

            }
            else
            {
                SetButton("Aceptar", (s, args) =>
               {
                   if (context is SimpleDialogAction)
                   {
                       ((SimpleDialogAction)context).onAceptar(sender);
                   }
               });
            }

            Show();
            SetCancelable(false);
        }

    }
}
