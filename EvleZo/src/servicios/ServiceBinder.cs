/*
 * Binder holding a Servicio instance, which obtenerServicio returns to any client that receives
 * this binder.
 */
using Android.OS;

namespace EvleZo.servicios
{
    public class ServiceBinder : Binder
    {
        Servicio service;

        public ServiceBinder(Servicio service)
        {
            this.service = service;
        }

        public Servicio obtenerServicio()
        {
            return service;
        }
    }
}
