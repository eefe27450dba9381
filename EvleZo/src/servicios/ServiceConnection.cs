/*
 * Connects MainActivity to a bound service. On connect, a binder that is a ServiceBinder is stored
 * in the static MainActivity.binder and isBound is set true. Any other binder type is ignored.
 * Disconnect clears isBound but leaves the stored binder in place.
 */
using Android.Content;
using Android.OS;

namespace EvleZo.servicios
{
    internal class ServiceConnection : Java.Lang.Object, IServiceConnection
    {
        MainActivity activity;

        public ServiceConnection(MainActivity activity)
        {
            this.activity = activity;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            var serviceBinder = service as ServiceBinder;
            if (serviceBinder != null)
            {
                MainActivity.binder = serviceBinder;
                activity.isBound = true;
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            activity.isBound = false;
        }
    }
}
