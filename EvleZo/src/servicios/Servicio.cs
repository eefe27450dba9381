using System;
using Android.App;
using Android.OS;
using Android.Widget;
using EvleZo.database;
using System.Collections.Generic;
using System.Linq;
using EvleZo.models;
using Android.Content;
using Android.Util;
using System.Threading.Tasks;
using EvleZo.utils;

namespace EvleZo.servicios
{
    /// <summary>
    /// Started service that can also be bound; the loop runs from OnStartCommand and the on/off
    /// flag is switched through the binder.
    /// </summary>
    [Service]
    [IntentFilter(new string[] { "com.evlezo.servicio"})]
    public class Servicio : Service
    {
        ServiceBinder binder;
        public int valor = 0;
        private bool isServiceActive = false;
        private bool enMarcha = false;

        private int defaultTrackingTime = 10 * 1000; // Valores en milisegundos 10 segundos

        public Servicio()
        {

        }

        public override Android.OS.IBinder OnBind(Intent intent)
        {
            binder = new ServiceBinder(this);
            return binder;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Configuracion c = null;
            using (DataContext dc = new DataContext())
            {
                List<Configuracion> configuracion = dc.ConsultarConfiguracion();
                if (configuracion != null && configuracion.Count() > 0)
                {
                    c = configuracion.First();
                }
            }

            if (c != null)
            {
                // Setting is in seconds; 30 gives 30000 ms. With no stored row the 10000 ms
                // default stays.
                defaultTrackingTime = c.TiempoEsperaSincronizacion * 1000;
            }

            // Not awaited: only the first start command launches the endless loop; MainActivity
            // starts the service on each creation, and later starts only renew the interval.
            if (!enMarcha)
            {
                enMarcha = true;
                obtenerCoordenadasAsync();
            }
            return base.OnStartCommand(intent, flags, startId);
        }

        async void obtenerCoordenadasAsync()
        {
            while (true)
            {
                // The loop runs even when inactive; the flag only decides whether a notification
                // is shown.
                if (isServiceActive)
                {
                    //test solamente
                    Notificacion n = new Notificacion(ApplicationContext, "Test", "Notificacion del servicio");
                }
                // The interval is read on each pass, so a new start command changes the wait of
                // the loop already running.
                await Task.Delay(defaultTrackingTime);
            }
        }

        public void activarService()
        {
            isServiceActive = true;
        }

        public void stopService()
        {
            isServiceActive = false;
        }

        public bool IsActiveService()
        {
            return isServiceActive;
        }
    }
}
