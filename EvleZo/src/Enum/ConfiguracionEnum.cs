/*
 * Holds the app's settings vocabulary as public static fields: display labels for connection mode,
 * currency, price visibility, online type and shortcuts, inactivity and sync wait times, with
 * matching second counts and numeric ids. The two lookup methods turn a currency symbol or name
 * into its numeric id. Every field is a writable static, so a runtime assignment changes the value
 * everywhere it is read afterwards.
 */
namespace EvleZo.Enum
{
    public static class ConfiguracionEnum
    {

        public static string MODO_ONLINE = "Conectado";
        public static string MODO_OFFLINE = "Desconectado";
        /// <summary>
        /// Static initializers run in text order, so MODO starts as the offline label; the mode is
        /// held as the label string itself.
        /// </summary>
        public static string MODO = MODO_OFFLINE;

        public static string TIPO_CAMBIO_PESOS = "$";
        public static string TIPO_CAMBIO_DOLARES = "US$";

		public static string TIPO_MONEDA_PESOS_SIMBOLO = "$";
		public static string TIPO_MONEDA_DOLARES_SIMBOLO = "US$";

		/// <summary>
		/// Numeric currency ids returned by the two lookup methods below.
		/// </summary>
		public static int TIPO_MONEDA_PESOS_ID = 1;
		public static int TIPO_MONEDA_DOLARES_ID = 2;

		/// <summary>
		/// Returns the pesos id only on an exact, case-sensitive match with the pesos symbol; any
		/// other input, null included, falls through to the dollars id. For example "$" gives 1 and
		/// "US$" gives 2.
		/// </summary>
		public static int obtenerTipoMonedaIdFromSimbolo(string param)
		{
			if (param == TIPO_MONEDA_PESOS_SIMBOLO) {
				return TIPO_MONEDA_PESOS_ID;
			}
			return TIPO_MONEDA_DOLARES_ID;
		}

		/// <summary>
		/// Same fallback rule as the symbol lookup, but compared against TIPO_CAMBIO_PESOS; that
		/// label holds the same text as the pesos symbol, so both methods give the same id for the
		/// same input.
		/// </summary>
		public static int obtenerTipoMonedaIdFromNombre(string param)
		{
			if (param == TIPO_CAMBIO_PESOS) {
				return TIPO_MONEDA_PESOS_ID;
			}
			return TIPO_MONEDA_DOLARES_ID;
		}
			


        public static string MOSTRAR_PRECIOS_SI = "Mostrar";
        public static string MOSTRAR_PRECIOS_NO = "No Mostrar";

        /// <summary>
        /// Display labels for the inactivity wait choices; each pairs with the INT_ field of the
        /// same suffix below.
        /// </summary>
        public static string TIEMPO_ESPERA_INACTIVIDAD_5 = "5 segundos";
        public static string TIEMPO_ESPERA_INACTIVIDAD_10 = "10 segundos";
        public static string TIEMPO_ESPERA_INACTIVIDAD_15 = "15 segundos";
        public static string TIEMPO_ESPERA_INACTIVIDAD_30 = "30 segundos";
        public static string TIEMPO_ESPERA_INACTIVIDAD_1_M = "1 minuto";
        public static string TIEMPO_ESPERA_INACTIVIDAD_5_M = "5 minutos";
        public static string TIEMPO_ESPERA_INACTIVIDAD_10_M = "10 minutos";

        /// <summary>
        /// Seconds for each inactivity label: the _M entries are minutes times 60, so "5 minutos"
        /// becomes 300.
        /// </summary>
        public static int INT_TIEMPO_ESPERA_INACTIVIDAD_5 = 5;
        public static int INT_TIEMPO_ESPERA_INACTIVIDAD_10 = 10;
        public static int INT_TIEMPO_ESPERA_INACTIVIDAD_15 = 15;
        public static int INT_TIEMPO_ESPERA_INACTIVIDAD_30 = 30;
        public static int INT_TIEMPO_ESPERA_INACTIVIDAD_1_M = 60;
        public static int INT_TIEMPO_ESPERA_INACTIVIDAD_5_M = 5*60;
        public static int INT_TIEMPO_ESPERA_INACTIVIDAD_10_M = 10*60;

        /// <summary>
        /// Display labels for the sync wait choices, paired by suffix with the INT_ fields below.
        /// </summary>
        public static string TIEMPO_ESPERA_SINCRONIZACION_5 = "5 segundos";
        public static string TIEMPO_ESPERA_SINCRONIZACION_10 = "10 segundos";
        public static string TIEMPO_ESPERA_SINCRONIZACION_15 = "15 segundos";
        public static string TIEMPO_ESPERA_SINCRONIZACION_30 = "30 segundos";
        public static string TIEMPO_ESPERA_SINCRONIZACION_1_M = "1 minuto";
        public static string TIEMPO_ESPERA_SINCRONIZACION_5_M = "5 minutos";
        public static string TIEMPO_ESPERA_SINCRONIZACION_10_M = "10 minutos";

        /// <summary>
        /// Seconds for each sync label, counted the same way: "10 minutos" becomes 10*60 = 600.
        /// </summary>
        public static int INT_TIEMPO_ESPERA_SINCRONIZACION_5 = 5;
        public static int INT_TIEMPO_ESPERA_SINCRONIZACION_10 = 10;
        public static int INT_TIEMPO_ESPERA_SINCRONIZACION_15 = 15;
        public static int INT_TIEMPO_ESPERA_SINCRONIZACION_30 = 30;
        public static int INT_TIEMPO_ESPERA_SINCRONIZACION_1_M = 60;
        public static int INT_TIEMPO_ESPERA_SINCRONIZACION_5_M = 5*60;
        public static int INT_TIEMPO_ESPERA_SINCRONIZACION_10_M = 10*60;

        public static string TIPO_MODO_ONLINE_PARCIAL = "Parcial";
        public static string TIPO_MODO_ONLINE_TOTAL = "Total";


        public static string TIPO_ATAJO_DESDE_MARCA = "Seleccion de productos por marca";
        public static string TIPO_ATAJO_DESDE_CATEGORIA = "Seleccion de productos por categoria";
        public static string TIPO_ATAJO_BUSQUEDA = "Busqueda de productos";

        public static int CANTIDAD_REQUEST_REFRESH_ULTIMOSPEDIDOS = 5;
        public static int CANTIDAD_REQUEST_REFRESH_LISTAMARCAS = 5;
        public static int CANTIDAD_REQUEST_REFRESH_LISTACATEGORIAS = 5;

        public static bool SELECCIONAR_PRODUCTOS_POR_MARCA = true;

        public static int VERSION = 1;
        public static string VERSION_TAG = "Version: 1.1";

        /// <summary>
        /// Ids of the sources a product can be added from.
        /// </summary>
        public static int AGREGAR_DESDE_LISTA = 1;
        public static int AGREGAR_DESDE_ULTIMOS_PRODUCTOS = 2;
        public static int AGREGAR_DESDE_MARCAS = 3;
        public static int AGREGAR_DESDE_CATEGORIAS = 4;

        /// <summary>
        /// Copies the int value of AGREGAR_DESDE_LISTA, 1, at static initialization, so a later
        /// assignment to that field does not change this default.
        /// </summary>
        public static int DEFAULT_ADD_OPERATION = AGREGAR_DESDE_LISTA;

        /// <summary>
        /// Search delay in milliseconds, unlike the wait counts above, which are in seconds.
        /// </summary>
        public static int TIEMPO_DELAY_BUSQUEDA_MILISECONDS = 300;
    }
}
