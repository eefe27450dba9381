/*
 * Returns the first stored configuration row; an empty table makes the index throw.
 */
using EvleZo.database;
using EvleZo.models;

namespace EvleZo.utils
{
    public class ConfiguracionManager
    {
        public static Configuracion obtenerConfiguracion() {
            using DataContext context = new DataContext();
            return context.ConsultarConfiguracion()[0];
        }
    }
}
