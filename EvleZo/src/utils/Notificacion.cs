/*
 * Building an instance posts a notification at once, with the given title, the given text and the
 * app icon. It always uses id 0, so each new notification replaces the previous one.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace EvleZo.utils
{
    class Notificacion
    {
        public Notificacion(Context ctx, String titulo, String contenido)
        {
            Notification.Builder builder = new Notification.Builder(ctx);
                builder.SetContentTitle(titulo)
                .SetContentText(contenido)
                .SetSmallIcon(Resource.Drawable.icon);

            Notification notification = builder.Build();
            NotificationManager notificationManager = ctx.GetSystemService(Context.NotificationService) as NotificationManager;

            notificationManager.Notify(0, notification);
        }
    }
}
