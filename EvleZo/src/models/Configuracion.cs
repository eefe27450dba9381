using SQLite;

namespace EvleZo.models
{
    /// <summary>
    /// Settings table. It holds a single row: the splash screen creates it on first run and the
    /// settings screen replaces it whole.
    /// </summary>
    public class Configuracion
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string Modo { get; set; }
        public string TipoCambio { get; set; }
        public string MostrarPrecios { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string URL { get; set; }
        /// <summary>
        /// HTTP timeout, in seconds.
        /// </summary>
        public int TiempoEsperaInactividad { get; set; }
        /// <summary>
        /// Interval of the background service, in seconds.
        /// </summary>
        public int TiempoEsperaSincronizacion { get; set; }
        public int CantidadRequest { get; set; }
        public int CantidadProductos { get; set; }
        public string TipoModoOnline { get; set; }
        public string TipoAtajo { get; set; }
    }
}
