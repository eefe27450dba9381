/*
 * Acts as the one data access point the app's screens call. Each static method reads the first
 * Configuracion row from a DataContext and, depending on its Modo (online or offline) and
 * TipoModoOnline (total or partial), either calls the HTTP backend through HttpUtils or reads and
 * writes local database tables. Online lists are often cached into local Item* tables, and static
 * per-method call counters combined with Configuracion.CantidadRequest decide when a cached list
 * is refreshed. Sincronizar* methods pull paged catalogs into local tables and push pending
 * offline orders, showing progress in a CargandoDialog. Orders created offline get local ids and a
 * ParaSincronizar flag that SincronizarPedidos later acts on. Nearly every failure is rethrown as
 * a plain Exception whose message the UI can show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EvleZo.cache;
using EvleZo.cache.crearpedido;
using EvleZo.cache.selecionarmarca;
using EvleZo.cache.selecionarproducto;
using EvleZo.cache.seleccionarcliente;
using EvleZo.cache.ultimospedidos;
using EvleZo.database;
using EvleZo.dtos;
using EvleZo.Enum;
using EvleZo.models;
using EvleZo.utils;

namespace EvleZo.dataprovider
{
    /// <summary>
    /// Holds no instance state; its only shared state is the static counters below. Every method
    /// opens its own DataContext and disposes it when its using scope ends, so no database
    /// connection outlives a call.
    /// </summary>
    class FachadaDataProvider
    {

        /// <summary>
        /// Call counters shared by every caller for the life of the process. A method goes to the
        /// server when its counter modulo Configuracion.CantidadRequest is zero, and then
        /// increments the counter. With CantidadRequest 3, calls 0, 3 and 6 refresh from the
        /// server, while calls 1, 2, 4 and 5 read the local cache. A CantidadRequest of zero makes
        /// the modulo throw DivideByZeroException.
        /// </summary>
        public static int cantidadLlamadosListarUltimosPedidos = 0;
        /// <summary>
        /// Advanced only by ObtenerMarcas, and only in total online mode.
        /// </summary>
        public static int cantidadLlamadosListarMarcas = 0;
        /// <summary>
        /// Shared by ObtenerProductosYCategorias and ObtenerCategorias, so a call to either one
        /// moves the refresh cycle of both.
        /// </summary>
        public static int cantidadLlamadosListarCategorias = 0;
        public static int cantidadLlamadosListarMarca = 0;
        /// <summary>
        /// Advanced only by ObtenerProductosPorCategoria, and only in total online mode.
        /// </summary>
        public static int cantidadLlamadosListarProductosPorCategoria = 0;

        /// <summary>
        /// Returns true without a request when the app is offline. Otherwise it posts
        /// ConfiguracionEnum.VERSION to /version and returns the boolean "result" field of the
        /// reply. Any failure, such as an empty configuration table, a network error or an
        /// unexpected reply, is replaced by one fixed message that announces a switch to
        /// disconnected mode. The switch itself is not made here; the caller has to make it.
        /// </summary>
        public static async Task<bool> obtenerVersion()
        {
            try
            {
                using DataContext contexto= new DataContext();
                // Index 0 throws when the configuration table has no rows, and the catch below
                // turns that into the fixed message.
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
                if (configuracion != null && configuracion.Modo == ConfiguracionEnum.MODO_OFFLINE)
                {
                    return true;
                }
                Dictionary<string, string> parametros = new Dictionary<string, string>();
                parametros.Add("version", ConfiguracionEnum.VERSION.ToString());
                var response = await HttpUtils.Post("/version", parametros);
                JObject jsonConfig = JObject.Parse(response);
                // The cast throws when "result" is missing or cannot be converted to bool, which
                // also ends in the fixed message.
                return (bool)jsonConfig["result"];
            }
            catch(Exception)
            {
                throw new Exception("No se pudo verificar la version de la aplicacion. Se pasara a modo desconectado.");
            }
            
        }

        /// <summary>
        /// Returns false without contacting the server when no branch was chosen (sucursalId 0).
        /// The server's reply must hold a positive Id; only then are the employee id, the employee
        /// name and the branch stored in SessionManager and true returned.
        /// </summary>
        public static async Task<bool> Login(string username, string password, int sucursalId)
        {
			if (sucursalId == 0)
			{
				return false;
			}
            using DataContext contexto = new DataContext();
            Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
            try
            {
                // Username and password are stored before the request is sent, so they remain in
                // the session even when the request fails or the login is rejected.
                SessionManager.guardarUsuario(username, password);
                // Both credentials are escaped as URL path segments, so a '/' or '?' inside them
                // is encoded and cannot split or end the path.
                var response = await HttpUtils.GetJSON("/login/" + Uri.EscapeDataString(username) + "/" + Uri.EscapeDataString(password));
                JObject result = JObject.Parse(response);
                int id = (int)result["Id"];
                string nombreEmpleado= (string)result["NombreEmpleado"];
                // An Id of zero or less falls through to return false, leaving only the partial
                // session written before the request.
                if (id > 0)
                {
                    SessionManager.guardarUsuario(username, password, id, nombreEmpleado);
                    SessionManager.guardarSucursal(sucursalId);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a reply without an "Id" field, is rethrown carrying only
                // its message.
                throw new Exception(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Ends the session and then empties every local table: cached lists, synced catalogs, the
        /// user row and stored orders alike. Orders saved offline that were never synchronized are
        /// therefore discarded as well. Returns true once every table is emptied; the first
        /// deletion that fails stops the rest, and its message is rethrown.
        /// </summary>
        public static async Task<bool> Logout()
        {
            // The session is cleared before any table is touched, so the user is logged out even
            // when a later deletion fails.
            SessionManager.Logout();
            using DataContext contexto = new DataContext();
            Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
            try
            {
                contexto.VaciarTablaCategorias();
                contexto.VaciarTablaClientes();
                contexto.VaciarTablaItemCategoria();
                contexto.VaciarTablaItemCrearPedido();
                contexto.VaciarTablaItemListaClientes();
                contexto.VaciarTablaItemListaMarcas();
                contexto.VaciarTablaItemListaUltimosPedidos();
                contexto.VaciarTablaItemProducto();
                contexto.VaciarTablaMarcas();
                contexto.VaciarTablaPedidos();
                contexto.VaciarTablaPedidoTemporal();
                contexto.VaciarTablaProductos();
                contexto.VaciarTablaUltimosPedidos();
                contexto.VaciarTablaUsuario();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Queries /puntosdeventa whatever the configured mode is, and returns the deserialized
        /// list. Any network or parse error is rethrown with its message.
        /// </summary>
        public static async Task<List<PuntoDeVenta>> obtenerPuntosDeVenta()
        {
            List<PuntoDeVenta> puntos = new List<PuntoDeVenta>();
            Configuracion configuracion = null;
            using (DataContext contexto= new DataContext())
            {
                configuracion = contexto.ConsultarConfiguracion()[0];
            }
            try
            {
                var response = await HttpUtils.GetJSON("/puntosdeventa");
                puntos = JsonConvert.DeserializeObject<List<PuntoDeVenta>>(response);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return puntos;
        }

        /// <summary>
        /// Returns true only when the reply's "Status" field is exactly "OK" (case-sensitive). Any
        /// other status returns false, while network errors and replies that are not JSON are
        /// rethrown.
        /// </summary>
        public static async Task<bool> ProbarConexion(Context context)
        {
            try
            {
                var response = await HttpUtils.GetJSON("/ProbarConexion.php");
                JObject jsonConfig = JObject.Parse(response);
                string result = (string)jsonConfig["Status"];
                if (result == "OK")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return false; 

        }

		/// <summary>
		/// Fetches the user list from the server only in online mode; offline it returns an empty
		/// list and does not read any local table.
		/// </summary>
		public static async Task<List<Usuario>> obtenerUsuarios()
		{
			Configuracion configuracion = null;
			using (DataContext contexto = new DataContext())
			{
				configuracion = contexto.ConsultarConfiguracion()[0];
			}
			List<Usuario> result = new List<Usuario>();
			if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE)
			{
				try
				{
					var response = await HttpUtils.GetJSON("/Usuarios.php");
					result = JsonConvert.DeserializeObject<List<Usuario>>(response);
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message);
				}
			}
			return result;
		}


        /// <summary>
        /// Pushes each locally stored order whose UltimosPedidos row is flagged ParaSincronizar to
        /// /syncpedidos in the sent state, then rewrites its local rows with the id and number the
        /// server assigned. The dialog advances for every order examined, whether it was sent or
        /// skipped. On failure the method builds a message that names the order being sent, shows
        /// it in a SimpleDialog and still returns true. When the server's error text is JSON, the
        /// message adds the mapped error code and the names of the products involved.
        /// </summary>
        public static async Task<bool> SincronizarPedidos(Context activity)
        {
            var dialog = new CargandoDialog(activity, "Sincronizando pedidos ...");
            // Holds the order in flight so that the error message can name it. It stays 0 when the
            // failure happens before any flagged order is reached.
            int idPedidoActual = 0;
			try
			{
                using var contexto = new DataContext();
                var configuracion = contexto.ConsultarConfiguracion()[0];
				var pedidos = contexto.ConsultarPedidos();
                int cantRegistrosPersistidos = 0;
                foreach (Pedidos pedido in pedidos)
				{
					// Looked up by IdPedido. If the lookup fails, the whole run stops in the catch
					// below, and the orders after this one are left unsent.
					var utlimospedidos = contexto.ConsultarUltimosPedidos(pedido.IdPedido);
					if (utlimospedidos.ParaSincronizar)
					{
                        idPedidoActual = pedido.IdPedido;
                        List<CantidadProductoDTO> productosDTO = new List<CantidadProductoDTO>();
						// JsonArrayProductos maps product id to quantity; for example {"12": 2.5}
						// becomes one CantidadProductoDTO with IdProducto 12 and Cantidad 2.5.
						Dictionary<int, float> productos = JsonConvert.DeserializeObject<Dictionary<int, float>>(pedido.JsonArrayProductos);
						foreach (KeyValuePair<int, float> prod in productos)
						{
							productosDTO.Add(new CantidadProductoDTO
							{
								Cantidad = prod.Value,
								IdProducto = prod.Key
							});
						}

						// Estado is ENVIADO here, while EnviarPedido saves orders as BORRADOR, so
						// orders pushed by this method reach the server already sent.
						var pedidoToSync = new PedidoTemporal
						{
							Id = pedido.Id,
							IdPedido = pedido.IdPedido,
							IdCliente = pedido.IdCliente,
							Numero = pedido.Numero,
							JsonArrayProductos = pedido.JsonArrayProductos,
							Productos = productosDTO,
							SucursalId = SessionManager.getSucursalID(),
							TipoMonedaId = pedido.TipoMonedaId,
							IdEmpleado = SessionManager.getUserID(),
							Observacion = pedido.Observacion,
							FechaEntrega = pedido.FechaEntrega,
							Estado = EstadoEnum.ESTADO_PEDIDO_ENVIADO
						};
						// Only the Productos list is sent; the raw JSON string is removed from the
						// payload.
						pedidoToSync.JsonArrayProductos = null;
						int resultInt;
						// EnviarPedido sets Numero to the local id when it creates an order
						// offline. An order whose Numero parses to its own IdPedido was therefore
						// numbered locally, and its Id and IdPedido are zeroed so that the server
						// creates it as a new order. For example, Numero "7" with IdPedido 7 is
						// sent with Id 0. An order that has a server-assigned number keeps its
						// ids.
						if (int.TryParse(pedido.Numero, out resultInt) && resultInt == pedido.IdPedido)
						{
							pedidoToSync.Id = 0;
							pedidoToSync.IdPedido = 0;
						}
						// Dates are copied from the local summary when one exists. Otherwise both
						// take the current time, formatted as a string in the device culture.
						if (pedido.IdPedido != 0)
						{
                            var ultimosPedidos = contexto.ConsultarUltimosPedidos(pedido.IdPedido);
                            if (ultimosPedidos != null)
							{
                                pedidoToSync.FechaUltimaModificacion=ultimosPedidos.UltimaModificacion;
                                pedidoToSync.FechaCreacion = ultimosPedidos.FechaCreacion;

                            }
							else
							{
                                pedidoToSync.FechaUltimaModificacion = DateTime.Now.ToString();
                                pedidoToSync.FechaCreacion = DateTime.Now.ToString();
                            }
                        }
                        else
                        {
                            pedidoToSync.FechaUltimaModificacion = DateTime.Now.ToString();
                            pedidoToSync.FechaCreacion = DateTime.Now.ToString();
                        }

						var jdata = JsonConvert.SerializeObject(pedidoToSync);
						var parametros = new Dictionary<string, string>();
						parametros.Add("jdata", jdata);
						var responsePost = await HttpUtils.Post("/syncpedidos", parametros);

						// The reply carries the server's id and number. A reply that is not JSON
						// throws here and sends control to the error handling below.
						var dtoIdNumero = JsonConvert.DeserializeObject<IdNumeroDTO>(responsePost);
						// Both rows are deleted and inserted again rather than updated, because
						// the IdPedido used to find them changes to the server's id.
						contexto.Eliminar(pedido);
						contexto.Eliminar(utlimospedidos);

						// Clearing the flag keeps this order from being pushed a second time if
						// the run is repeated before the tables are emptied.
						utlimospedidos.ParaSincronizar = false;
						utlimospedidos.IdPedido = dtoIdNumero.Id;
						utlimospedidos.Numero = dtoIdNumero.Numero;
                        contexto.Insertar(utlimospedidos);
						pedido.Numero = dtoIdNumero.Numero;
						pedido.IdPedido = dtoIdNumero.Id;
                        contexto.Insertar(pedido);
					}
                    // Every order counts toward progress, including orders that were not flagged.
                    // With 4 orders, progress goes 25, 50, 75, 100. Integer division rounds down,
                    // so with 3 orders it goes 33, 66, 100.
                    cantRegistrosPersistidos++;
                    dialog.setProgress(cantRegistrosPersistidos * 100 / pedidos.Count);
                }
                // Runs only when the loop finishes without error. It removes all local orders and
                // summaries, including the rows just inserted again and any that were not flagged.
                contexto.VaciarTablaPedidos();
				contexto.VaciarTablaUltimosPedidos();
                dialog.setProgress(100);
            }
            catch (Exception ex)
			{
                // Progress is set to 100 before the error is handled, as on success.
                dialog.setProgress(100);
				try
				{
                    using var contexto = new DataContext();
                    var stringErrorMessage = "Ocurrio un error al sincronizar el pedido de Id " + idPedidoActual + " - ERROR: ";
					// Server errors reach this point as exception message text. When that text is
					// JSON, it carries a "codigo" and an optional "productos" array.
					if (JsonUtils.isJsonString(ex.Message))
					{
						JObject result = JObject.Parse(ex.Message);
						var codigo = (string)result["codigo"];
						// The code is turned into readable text by ExceptionEnum.obtenerMensaje
						// and added after the prefix that names the order.
						stringErrorMessage += ExceptionEnum.obtenerMensaje(codigo);
						if (result["productos"] != null)
						{
							JArray productos = ((JArray)result["productos"]);
							stringErrorMessage += ":";
							int i = 0;
							// Each array element is read as a product id and replaced with its
							// local product name. Names are separated by commas, with none after
							// the last one, so two ids produce ": NameA, NameB".
							foreach (int idProducto in productos)
							{
								stringErrorMessage += " " + contexto.ConsultarProductos(idProducto).Nombre;
								if (i != productos.Count - 1)
								{
									stringErrorMessage += ",";
								}
								i++;
							}
						}
					}
					else
					{
						// Text that is not JSON replaces the whole message, so the prefix naming
						// the order is lost in this case.
						stringErrorMessage = ex.Message;
					}
		            new SimpleDialog(activity, stringErrorMessage);
				}
				catch (Exception ex2)
				{
					// Any failure while building or showing the message, such as a product lookup
					// that fails, is rethrown with the order id and the new message.
					throw new Exception("Ocurrio un error al sincronizar el pedido de Id " + idPedidoActual + " - ERROR: " + ex2.Message);
				}
			}
            // Also reached after a handled error, so true does not mean that every order was sent;
            // the user learns of failures only through the dialog.
            return true;
        }

        /// <summary>
        /// Online, the list comes from /ultimospedidos on every CantidadRequest-th call, or when
        /// forzarOnline is set, and replaces the ItemListaUltimosPedidos cache; other calls return
        /// that cache. Offline, it builds the list from local UltimosPedidos drafts. In every
        /// branch, a Fecha that is not in dd-MM-yyyy form is blanked before the list is returned.
        /// The user id in the URL comes from SessionManager, not from idUsuario.
        /// </summary>
        public static async Task<List<ItemListaUltimosPedidos>> ListarUltimosPedidos(int idUsuario,bool forzarOnline)
        {
            try
            {
                using DataContext contexto = new DataContext();
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
                List<ItemListaUltimosPedidos> result = new List<ItemListaUltimosPedidos>();
                bool hacerPeticion = (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE);
                if (hacerPeticion)
                { 
                    // The counter is tested and then incremented, so forzarOnline still moves it
                    // forward. With CantidadRequest 2, calls 0 and 2 fetch from the server, while
                    // call 1 returns the cache unless it is forced.
                    hacerPeticion = cantidadLlamadosListarUltimosPedidos % (configuracion.CantidadRequest) == 0;
                    cantidadLlamadosListarUltimosPedidos++;
                    if (hacerPeticion || forzarOnline)
                    {
                        var response = await HttpUtils.GetJSON("/ultimospedidos/" + SessionManager.getUserID().ToString()+ "?XDEBUG_SESSION_START=netbeans-xdebug");
                        result = JsonConvert.DeserializeObject<List<ItemListaUltimosPedidos>>(response);
                        foreach(ItemListaUltimosPedidos item in result)
                        {
                            // IdItemCrearPedido is set equal to IdPedido on every server item,
                            // matching what EnviarPedido stores in local summaries.
                            item.IdItemCrearPedido = item.IdPedido;
                        }
                        // The cache is replaced as a whole, so orders the server no longer returns
                        // disappear from it.
                        contexto.VaciarTablaItemListaUltimosPedidos();
                        foreach (ItemListaUltimosPedidos itemLista in result)
                        {
                            contexto.Insertar(itemLista);
                        }
                    }
                    else
                    {
                        result = contexto.ConsultarItemListaUltimosPedidos();
                    }
                }
                else
                {
                    List<UltimosPedidos> ultimosPedidosDB = contexto.ConsultarUltimosPedidos();
                    foreach(UltimosPedidos pedido in ultimosPedidosDB)
                    {
                        DateTime ultimaModificacion;
                        // Dates that cannot be parsed are blanked so that the DateTime.Parse call
                        // in the sort never sees them; those rows move to the second group
                        // instead.
                        if (!DateTime.TryParse(pedido.UltimaModificacion, out ultimaModificacion))
                        {
                            pedido.UltimaModificacion = "";
                        }
                    }
                    // Only BORRADOR rows are listed offline; rows in any other state are dropped.
                    // Drafts with a date come first, newest first, and are followed by drafts
                    // without a date in stored order. For example, drafts at 10:00 and 12:00 plus
                    // one with no date come out as 12:00, 10:00, then the undated one.
                    var sortedList = ultimosPedidosDB.Where(
                            m => !String.IsNullOrWhiteSpace(m.UltimaModificacion) && m.Estado == EstadoEnum.ESTADO_PEDIDO_BORRADOR
                        ).OrderByDescending(
                            m => DateTime.Parse(m.UltimaModificacion)
                        ).Concat(
                            ultimosPedidosDB.Where(
                                m => String.IsNullOrWhiteSpace(m.UltimaModificacion) && m.Estado == EstadoEnum.ESTADO_PEDIDO_BORRADOR
                            )
                        );

                    foreach (UltimosPedidos pedido in sortedList)
                    {
                        result.Add(new ItemListaUltimosPedidos
                        {
                            Id = pedido.Id,
                            Estado = pedido.Estado,
                            Fecha = pedido.Fecha,
                            IdItemCrearPedido = pedido.IdItemCrearPedido,
                            IdPedido = pedido.IdPedido,
                            NombreCliente = pedido.NombreCliente,
                            NombreUsuario = pedido.NombreUsuario,
                            Numero = pedido.Numero,
                            ParaSincronizar = pedido.ParaSincronizar
                        });
                    }
                }
                foreach (ItemListaUltimosPedidos item in result)
                {
                    DateTime fecha;
                    // Exact parsing with the invariant culture accepts only the dd-MM-yyyy
                    // pattern, so "05-03-2024" is kept while "2024-03-05" or "5/3/2024" is
                    // blanked.
                    if (!DateTime.TryParseExact(item.Fecha, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out fecha))
                    {
                        item.Fecha = "";
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Starts from an empty placeholder order (Numero "0", no products). Online, it replaces
        /// the placeholder with the server's order. Offline, it rebuilds the order from the local
        /// Pedidos row and the local product catalog.
        /// </summary>
        public static async Task<ItemCrearPedido> ObtenerPedido(int idPedido)
        {
            Configuracion configuracion = null;
            using DataContext contexto = new DataContext();
            configuracion =  contexto.ConsultarConfiguracion()[0];
            ItemCrearPedido result = new ItemCrearPedido {
                    Id = 0,
                    Fecha = "",
                    Numero = "0",
                    NombreCliente = "",
                    IdCliente = 0,
                    FechaEntrega = "",
                    Observacion = "",
                    Productos = new List<EvleZo.cache.ItemProducto>()
            };
            try
            {
                if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE)
                {
                    var response = await HttpUtils.GetJSON("/pedido/"+ idPedido.ToString() + "?XDEBUG_SESSION_START=netbeans-xdebug");
                    result = JsonConvert.DeserializeObject<ItemCrearPedido>(response);
                }
                else
                {
                    List<ItemProducto> itemProductos = new List<ItemProducto>();
                    Pedidos pedido = contexto.ConsultarPedidos(idPedido);
                    // Each id in the stored product map is looked up in the local Productos table.
                    // If a product is missing from the catalog, the whole call fails.
                    Dictionary<int, float> productos = JsonConvert.DeserializeObject<Dictionary<int, float>>(pedido.JsonArrayProductos);
                    foreach (KeyValuePair<int, float> kv in productos)
                    {
                        Productos prod = contexto.ConsultarProductos(kv.Key);
                        // The quantity stored in the order overwrites the catalog product's
                        // Cantidad before the copy is made.
                        prod.Cantidad = kv.Value;
                        itemProductos.Add(new ItemProducto
                        {
                            Cantidad = prod.Cantidad,
                            IdProducto = prod.IdProducto,
                            ControlStock = prod.ControlStock,
                            IdCategoria = prod.IdCategoria,
                            Id = prod.Id,
                            IdMarca = prod.IdMarca,
                            ItemCategoria = prod.ItemCategoria,
                            ItemCategoriaID = prod.ItemCategoriaID,
                            ItemCrearPedido = prod.ItemCrearPedido,
                            ItemCrearPedidoID = prod.ItemCrearPedidoID,
                            Nombre = prod.Nombre,
                            NombreMarca = prod.NombreMarca,
                            Numero = prod.Numero,
                            PrecioUnitario = prod.PrecioUnitario,
                            Stock = prod.Stock,
                            TipoProducto = prod.TipoProducto,
                            PrecioUnitarioPesos = prod.PrecioUnitarioPesos,
                            PrecioUnitarioDolares = prod.PrecioUnitarioDolares
                        });
                    }
                    result = new ItemCrearPedido
                    {
                        DocumentoCliente = pedido.DocumentoCliente,
                        Numero = pedido.Numero,
                        Fecha = pedido.Fecha,
                        Id = pedido.Id,
                        IdCliente = pedido.IdCliente,
                        IdPedido = pedido.IdPedido,
                        JsonArrayProductos = pedido.JsonArrayProductos,
                        NombreCliente = pedido.NombreCliente,
                        Observacion = pedido.Observacion,
                        FechaEntrega = pedido.FechaEntrega,
                        Productos = itemProductos,
                        SucursalId = pedido.SucursalId,
                        TipoMonedaId = pedido.TipoMonedaId
                    };
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns an empty placeholder client, filled from the server when online or from the
        /// synced Clientes table when offline.
        /// </summary>
        public static async Task<ItemListaClientes> ObtenerCliente(int idCliente)
        {
            Configuracion configuracion = null;
            using DataContext contexto = new DataContext();
            configuracion = contexto.ConsultarConfiguracion()[0];
            ItemListaClientes result = new ItemListaClientes
            {
                Id = 0,
                Direccion = "",
                ZonaRadio = "",
                Nombre = "",
                IdCliente = 0,
                Telefono = "",
                Numero = 0
            };
            try
            {
                if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE)
                {
                    var response = await HttpUtils.GetJSON("/cliente/" 
                                                           + idCliente.ToString()
                                                           +"?XDEBUG_SESSION_START=netbeans-xdebug");

                    result = JsonConvert.DeserializeObject<ItemListaClientes>(response);
                }
                else
                {
                    // Offline, only the listed fields are copied onto the placeholder; all other
                    // fields keep their placeholder values.
                    Clientes cliente = contexto.ConsultarClientes(idCliente);
                    result.Documento = cliente.Documento;
                    result.Id = cliente.Id;
                    result.IdCliente = cliente.IdCliente;
                    result.Nombre = cliente.Nombre;
                    result.Numero = cliente.Numero;
                    result.ZonaRadio = cliente.ZonaRadio;
                    result.Telefono = cliente.Telefono;
                    result.Direccion = cliente.Direccion;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Saves an order in the BORRADOR state and returns its id. Online, it posts the order to
        /// /guardarpedido and returns the server's id; in partial online mode it also keeps a local
        /// summary that is not marked for sync. Offline, it creates or updates Pedidos and
        /// UltimosPedidos rows under a local id and flags the summary ParaSincronizar so that
        /// SincronizarPedidos will push it later. Errors raised inside the try are rethrown with
        /// their message mapped by ExceptionEnum.obtenerMensaje.
        /// </summary>
        public static async Task<int> EnviarPedido(ItemCrearPedido pedido)
        {
            using var contexto = new DataContext();
            var config = contexto.ConsultarConfiguracion()[0];

            var idPedido = 0;
            List<CantidadProductoDTO> productosDTO = new List<CantidadProductoDTO>();
            // Parsed before the try block, so malformed product JSON escapes without the message
            // mapping applied below.
            Dictionary<int, float> productos = JsonConvert.DeserializeObject<Dictionary<int, float>>(pedido.JsonArrayProductos);
            foreach (KeyValuePair<int, float> kv in productos)
            {
                productosDTO.Add(new CantidadProductoDTO{
                    Cantidad = kv.Value,
                    IdProducto = kv.Key
                });
            }
			// New orders (Id 0) with prices hidden take their currency from the configured
			// TipoCambio: pesos or dollars. Any other TipoCambio leaves the currency at 0. All
			// other orders keep their own TipoMonedaId.
			int tipoMonedaId = 0;
			if (pedido.Id == 0 && config.MostrarPrecios == ConfiguracionEnum.MOSTRAR_PRECIOS_NO)
			{
				if (config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS)
				{
					tipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_PESOS_ID;
				}
				else if (config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES)
				{
					tipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_DOLARES_ID;
				}
			}
			else
			{
				tipoMonedaId = pedido.TipoMonedaId;
			}
			var jsonPedido = new PedidoTemporal
            {
                Id = pedido.Id,
                IdPedido = pedido.IdPedido,
                IdCliente = pedido.IdCliente,
                Numero = pedido.Numero,
                JsonArrayProductos = pedido.JsonArrayProductos,
                Productos = productosDTO,
                SucursalId = SessionManager.getSucursalID(),
                TipoMonedaId = tipoMonedaId,
                IdEmpleado = SessionManager.getUserID(),
                Observacion = pedido.Observacion,
                FechaEntrega = pedido.FechaEntrega,
                Estado = EstadoEnum.ESTADO_PEDIDO_BORRADOR
            };
            // Existing orders reuse the dates in their local summary when it exists. New orders,
            // or orders without a summary, are stamped with the current time.
            if (pedido.IdPedido != 0)
            {
                var ultimosPedidos = contexto.ConsultarUltimosPedidos(pedido.IdPedido);
                if (ultimosPedidos != null)
                {
                    jsonPedido.FechaUltimaModificacion = ultimosPedidos.UltimaModificacion;
                    jsonPedido.FechaCreacion = ultimosPedidos.FechaCreacion;

                }
                else
                {
                    jsonPedido.FechaUltimaModificacion = DateTime.Now.ToString();
                    jsonPedido.FechaCreacion = DateTime.Now.ToString();
                }
            }
            else
            {
                jsonPedido.FechaUltimaModificacion = DateTime.Now.ToString();
                jsonPedido.FechaCreacion = DateTime.Now.ToString();
            }

			try
			{
				if (config.Modo == ConfiguracionEnum.MODO_ONLINE)
				{
					// Only the Productos list is sent; the raw JSON string is removed from the
					// payload.
					jsonPedido.JsonArrayProductos = null;
					var jdata = JsonConvert.SerializeObject(jsonPedido);
					var parametros = new Dictionary<string, string>();
					parametros.Add("jdata", jdata);
					var response = await HttpUtils.Post("/guardarpedido", parametros);

					var dtoIdNumero = JsonConvert.DeserializeObject<IdNumeroDTO>(response);
					idPedido = dtoIdNumero.Id;
					// In partial online mode, any non-syncable summary for this id is deleted and
					// then inserted again with fresh values, or a new summary is created.
					// ParaSincronizar stays false because the server already holds the order.
					if (config.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_PARCIAL)
					{
						var ultimoPendiente = contexto.ConsultarUltimosPedidosNoSincronizables(idPedido);
						if (ultimoPendiente == null)
						{
							ultimoPendiente = new UltimosPedidos();
						}
						else
						{
							contexto.Eliminar(ultimoPendiente);
						}
						ultimoPendiente.Estado = EstadoEnum.ESTADO_PEDIDO_BORRADOR;
						ultimoPendiente.Fecha = System.DateTime.Now.ToString("dd-MM-yyyy");
						ultimoPendiente.NombreCliente = pedido.NombreCliente;
						// The employee name saved at login is used, and the username is the
						// fallback when no name was stored.
						ultimoPendiente.NombreUsuario = SessionManager.getEmployeeName() != null ? SessionManager.getEmployeeName() : SessionManager.getUserName();
						ultimoPendiente.Numero = dtoIdNumero.Numero;
						ultimoPendiente.ParaSincronizar = false;
						ultimoPendiente.IdPedido = dtoIdNumero.Id;
						ultimoPendiente.IdItemCrearPedido = dtoIdNumero.Id;
						contexto.Insertar(ultimoPendiente);
					}
				}
				else
				{
					// Offline branch: all work is local, and the summary is flagged so that
					// SincronizarPedidos will send it later.
					var idLocalPedido = 0;
					Pedidos pedidoDB = null;
					UltimosPedidos ultimosPedidos = null;
					bool esPedidoNuevo;
					if (pedido.IdPedido != 0)
					{
						idLocalPedido = pedido.IdPedido;
						pedidoDB = contexto.ConsultarPedidos(idLocalPedido);
						ultimosPedidos = contexto.ConsultarUltimosPedidos(idLocalPedido);
						esPedidoNuevo = false;
					}
					else
					{
						// A new local id is one more than the largest IdPedido in Pedidos.
						// DefaultIfEmpty makes an empty table yield 0, so the first order gets 1,
						// and existing ids 3 and 5 give 6.
						idLocalPedido = contexto.ConsultarPedidos().Select(p => p.IdPedido).DefaultIfEmpty().Max() + 1;
						pedidoDB = new Pedidos();
						ultimosPedidos = new UltimosPedidos();
						esPedidoNuevo = true;
					}
					pedidoDB.Numero = pedido.Numero;
					pedidoDB.JsonArrayProductos = pedido.JsonArrayProductos;
					pedidoDB.SucursalId = SessionManager.getSucursalID();
					pedidoDB.TipoMonedaId = tipoMonedaId;
					pedidoDB.NombreCliente = pedido.NombreCliente;
					pedidoDB.Productos = pedido.Productos;
					pedidoDB.DocumentoCliente = pedido.DocumentoCliente;
					pedidoDB.Fecha = pedido.Fecha;
					pedidoDB.Observacion = pedido.Observacion;
					pedidoDB.FechaEntrega = pedido.FechaEntrega;
					ultimosPedidos.Estado = EstadoEnum.ESTADO_PEDIDO_BORRADOR;
					ultimosPedidos.Fecha = System.DateTime.Now.ToString("dd-MM-yyyy");
					ultimosPedidos.NombreCliente = pedido.NombreCliente;
					ultimosPedidos.NombreUsuario = SessionManager.getEmployeeName() != null ? SessionManager.getEmployeeName() : SessionManager.getUserName();
					ultimosPedidos.ParaSincronizar = true;
					var resultInt = 0;
					// An order with no number, or numbered "0", takes the local id as its Numero.
					// This is the equality SincronizarPedidos checks to detect orders created
					// locally.
					if (String.IsNullOrWhiteSpace(pedidoDB.Numero) || 
						(int.TryParse(pedido.Numero, out resultInt) && resultInt == 0))
					{
						ultimosPedidos.Numero = idLocalPedido.ToString();
						pedidoDB.Numero = idLocalPedido.ToString();
					}
					else
					{
						ultimosPedidos.Numero = pedidoDB.Numero;
					}
					ultimosPedidos.UltimaModificacion = System.DateTime.Now.ToString();
					// New orders use the local id for Id and IdPedido in both rows, and get a
					// creation date and a client. Existing orders are updated in place and keep
					// their ids, creation date and IdCliente, which is assigned only here.
					if (esPedidoNuevo)
					{
						pedidoDB.Id = idLocalPedido;
						pedidoDB.IdPedido = idLocalPedido;
						pedidoDB.IdCliente = pedido.IdCliente;
                        ultimosPedidos.FechaCreacion = System.DateTime.Now.ToString();
						ultimosPedidos.IdItemCrearPedido = idLocalPedido;
						ultimosPedidos.IdPedido = idLocalPedido;
						ultimosPedidos.Id = idLocalPedido;
						contexto.Insertar(pedidoDB);
						contexto.Insertar(ultimosPedidos);
					}
					else
					{
						contexto.Actualizar(pedidoDB);
						contexto.Actualizar(ultimosPedidos);

					}
					idPedido = pedidoDB.IdPedido;
				}
				return idPedido;
			}
			catch (Exception ex)
			{
				// The exception message is passed through ExceptionEnum.obtenerMensaje, so known
				// server error codes reach the UI as readable text.
				throw new Exception(ExceptionEnum.obtenerMensaje(ex.Message));
			}
        }

        /// <summary>
        /// Marks an order as sent. Online, it posts the id to /enviarpedido, and in partial mode
        /// re-creates the local summary with the ENVIADO state. Offline, it still contacts the
        /// server: the local order is posted to /guardarpedido as a new draft with Id, IdPedido and
        /// Numero cleared. The id the server returns is then posted to /enviarpedido, and only
        /// after both requests does it delete the local rows.
        /// </summary>
        public static async Task<bool> CambiarEstadoPedidoEnviado(SimpleIdDTO idPedido)
        {
            using DataContext contexto = new DataContext();
            var config = contexto.ConsultarConfiguracion()[0];
            try
            {
                if (config.Modo == ConfiguracionEnum.MODO_ONLINE)
                {
                    var parametros = new Dictionary<string, string>();
                    parametros.Add("Id", idPedido.Id.ToString());
                    var response = await HttpUtils.Post("/enviarpedido", parametros);
                    if (config.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_PARCIAL)
                    {
                        var ultimosPedidos = contexto.ConsultarUltimosPedidosNoSincronizables(idPedido.Id);
                        // Delete followed by insert is how the summary's Estado is changed; it is
                        // the same row object with ENVIADO set.
                        contexto.Eliminar(ultimosPedidos);
                        ultimosPedidos.Estado = EstadoEnum.ESTADO_PEDIDO_ENVIADO;
                        contexto.Insertar(ultimosPedidos);
                    }
                    return true;
                }
                else
                {
                    var pedido = contexto.ConsultarPedidos(idPedido.Id);
                    var ultimospedidos = contexto.ConsultarUltimosPedidos(idPedido.Id);
                    List<CantidadProductoDTO> productosDTO = new List<CantidadProductoDTO>();
                    Dictionary<int, float> productos = JsonConvert.DeserializeObject<Dictionary<int, float>>(pedido.JsonArrayProductos);
                    foreach (KeyValuePair<int, float> prod in productos)
                    {
                        productosDTO.Add(new CantidadProductoDTO
                        {
                            Cantidad = prod.Value,
                            IdProducto = prod.Key
                        });
                    }
					int tipoMonedaId = 0;
					// Same currency rule as EnviarPedido. For rows that EnviarPedido created
					// offline, Id is at least 1, so their own TipoMonedaId is used.
					if (pedido.Id == 0 && config.MostrarPrecios == ConfiguracionEnum.MOSTRAR_PRECIOS_NO)
					{
						if (config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS)
						{
							tipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_PESOS_ID;
						}
						else if (config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES)
						{
							tipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_DOLARES_ID;
						}
					}
					else
					{
						tipoMonedaId = pedido.TipoMonedaId;
					}
					var pedidoToSync = new PedidoTemporal
                    {
                        Id = 0,
                        IdPedido = 0,
                        IdCliente = pedido.IdCliente,
                        Numero = "",
                        JsonArrayProductos = pedido.JsonArrayProductos,
                        Productos = productosDTO,
                        SucursalId = SessionManager.getSucursalID(),
                        TipoMonedaId = tipoMonedaId,
                        IdEmpleado = SessionManager.getUserID(),
                        Observacion = pedido.Observacion,
                        FechaEntrega = pedido.FechaEntrega,
                        Estado = EstadoEnum.ESTADO_PEDIDO_BORRADOR
                    };
                    pedidoToSync.JsonArrayProductos = null;
                    var jdata = JsonConvert.SerializeObject(pedidoToSync);
                    var parametros = new Dictionary<string, string>();
                    parametros.Add("jdata", jdata);
                    // The local order is first created on the server as a draft; its new id is
                    // what /enviarpedido receives.
                    var response = await HttpUtils.Post("/guardarpedido", parametros);
                    var dtoIdNumero = JsonConvert.DeserializeObject<IdNumeroDTO>(response);

                    Dictionary<string, string> parametros2 = new Dictionary<string, string>();
                    parametros2.Add("Id", dtoIdNumero.Id.ToString());

                    var responsePost = await HttpUtils.Post("/enviarpedido", parametros2);
                    // Local rows are removed only after both requests succeed; if either request
                    // throws, they stay in place.
                    contexto.Eliminar(pedido);
                    contexto.Eliminar(ultimospedidos);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Cancels an order. Online, it posts the id to /anularpedido and, in partial mode, removes
        /// the local summary. Offline, it deletes the local Pedidos and UltimosPedidos rows without
        /// contacting the server.
        /// </summary>
        public static async Task<bool> CambiarEstadoPedidoAnulado(SimpleIdDTO idPedido)
        {
            using DataContext contexto = new DataContext();
            var config = contexto.ConsultarConfiguracion()[0];
            try
            {
                if (config.Modo == ConfiguracionEnum.MODO_ONLINE)
                {
                    var parametros = new Dictionary<string, string>();
                    parametros.Add("Id", idPedido.Id.ToString());
                    var response = await HttpUtils.Post("/anularpedido", parametros);
                    if (config.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_PARCIAL)
                    {
                        var ultimosPedidos = contexto.ConsultarUltimosPedidosNoSincronizables(idPedido.Id);
                        contexto.Eliminar(ultimosPedidos);
                    }
                    return true;
                }
                else
                {
                    var ultimopedido = contexto.ConsultarUltimosPedidos(idPedido.Id);
                    var pedido = contexto.ConsultarPedidos(idPedido.Id);
                    contexto.Eliminar(pedido);
                    contexto.Eliminar(ultimopedido);
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the local client table with the server's paged list. Pages are requested from 0
        /// upward until the number of stored clients reaches TotalPaginas, which the loop compares
        /// as a record count, not a page count. For example, with TotalPaginas 250 and pages of
        /// 100, pages 0, 1 and 2 are fetched and progress goes 40, 80, 100.
        /// </summary>
        public static async Task<bool> SincronizarClientes(Context activity)
        {
            var dialog = new CargandoDialog(activity, "Sincronizando clientes ...");
            try
            {
                using DataContext contexto = new DataContext();
                // The table is emptied before the first request, so a failure partway through
                // leaves only the pages already stored.
                contexto.VaciarTablaClientes();
                bool hayMasPaginas = true;
                int pagina = 0;
                int cantRegistrosPersistidos = 0;
				while (hayMasPaginas)
                {
                    var response = await HttpUtils.GetJSON("/syncclientes/" + pagina.ToString());
                    JObject json = JObject.Parse(response);
                    int totalPags = (int)json["TotalPaginas"];
                    JArray jsonData = (JArray)json["Jdata"];
                    var result = jsonData.ToString();
                    var jsonClientes = JsonConvert.DeserializeObject<List<Clientes>>(result);

                    foreach (Clientes cliente in jsonClientes)
                    {
                        contexto.Insertar(cliente);
                    }
                    cantRegistrosPersistidos += jsonClientes.Count;
                    pagina++;
                    hayMasPaginas = cantRegistrosPersistidos < totalPags;
                    // Guards the progress division. With a total of 0, the loop also stops after
                    // the first page, because 0 < 0 is false.
                    if (totalPags > 0)
                    {
                        dialog.setProgress(cantRegistrosPersistidos * 100 / totalPags);
                    }
                }
                dialog.setProgress(100);
                return true;
            }
            catch (Exception ex)
            {
                dialog.setProgress(100);
                // Any failure is rethrown with a prefix naming the client sync, after the dialog
                // is set to 100.
                throw new Exception("Ocurrio un error al sincronizar los clientes - ERROR: " + ex.Message);
            }
        }

        /// <summary>
        /// Makes no request in either branch. In total online mode, it returns the cached
        /// ItemListaClientes rows, most recently selected first. In partial online or offline mode,
        /// it maps the synced Clientes rows in the order the table returns them.
        /// </summary>
        public static async Task<List<ItemListaClientes>> ObtenerClientes()
        {
            List<ItemListaClientes> clientes = new List<ItemListaClientes>();
            try
            {
				using DataContext contexto = new DataContext();
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
                if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
                {
                    clientes = contexto.ConsultarItemListaClientes();
                    // Comparing y with x gives descending FechaSeleccionado order.
                    clientes.Sort((x, y) => y.FechaSeleccionado.CompareTo(x.FechaSeleccionado));
                }
                else
                {
                    List<Clientes> clientesDB = contexto.ConsultarClientes();
                    foreach (Clientes c in clientesDB)
                    {
                        clientes.Add(new ItemListaClientes
                        {
                            Documento = c.Documento,
                            FechaSeleccionado = c.FechaSeleccionado,
                            Id = c.Id,
                            Direccion = c.Direccion,
                            Numero = c.Numero,
                            ZonaRadio = c.ZonaRadio,
                            IdCliente = c.IdCliente,
                            Nombre = c.Nombre,
                            Telefono = c.Telefono
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return clientes;
        }

        /// <summary>
        /// Searches clients by name. In total online mode, it queries /clientes with the escaped
        /// name. In partial online and offline modes, it filters the synced local table.
        /// </summary>
        public static async Task<List<ItemListaClientes>> ObtenerClientes(string nombreCliente)
        {
			using DataContext contexto = new DataContext();
			Configuracion configuracion = null;
			configuracion =  contexto.ConsultarConfiguracion()[0];
			List<ItemListaClientes> clientes = new List<ItemListaClientes>();
			try
			{
                if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
                {
                    var response = await HttpUtils.GetJSON("/clientes/" + Uri.EscapeDataString(nombreCliente));
					clientes = JsonConvert.DeserializeObject<List<ItemListaClientes>>(response);
				}
				else
				{
					List<Clientes> clientesDB = contexto.BuscarClientePorNombre(nombreCliente);
					foreach (Clientes c in clientesDB)
					{
						clientes.Add(new ItemListaClientes
						{
							Documento = c.Documento,
							FechaSeleccionado = c.FechaSeleccionado,
							Id = c.Id,
							Direccion = c.Direccion,
							Numero = c.Numero,
							ZonaRadio = c.ZonaRadio,
							IdCliente = c.IdCliente,
							Nombre = c.Nombre,
							Telefono = c.Telefono
						});
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return clientes;
		}

    /// <summary>
    /// Same paging and progress scheme as SincronizarClientes, applied to brands; the brands table
    /// is emptied before the first page.
    /// </summary>
    public static async Task<bool> SincronizarMarcas(Context activity)
        {
            var dialog = new CargandoDialog(activity, "Sincronizando marcas ...");
            try
            {
                using DataContext contexto = new DataContext();
                contexto.VaciarTablaMarcas();
                bool hayMasPaginas = true;
                int pagina = 0;
                int cantRegistrosPersistidos = 0;
                while (hayMasPaginas)
                {
                    var response = await HttpUtils.GetJSON("/syncmarcas/" + pagina.ToString());
                    JObject json = JObject.Parse(response);
                    int totalPags = (int)json["TotalPaginas"];
                    JArray jsonData = (JArray)json["Jdata"];
                    var result = jsonData.ToString();
                    var jsonMarcas = JsonConvert.DeserializeObject<List<Marcas>>(result);

                    foreach (Marcas marca in jsonMarcas)
                    {
                        contexto.Insertar(marca);
                    }
                    cantRegistrosPersistidos += jsonMarcas.Count;
                    pagina++;
                    hayMasPaginas = cantRegistrosPersistidos < totalPags;
                    if (totalPags > 0)
                    {
                        dialog.setProgress(cantRegistrosPersistidos * 100 / totalPags);
                    }
                }
                dialog.setProgress(100);
                return true;
            }
            catch (Exception ex)
            {
                dialog.setProgress(100);
                throw new Exception("Ocurrio un error al sincronizar las marcas - ERROR: " + ex.Message);
            }
        }

        /// <summary>
        /// Only total online mode uses the server: it fetches /marcas every CantidadRequest-th
        /// call, or when forzarRecarga is set, and replaces the ItemListaMarcas cache; other calls
        /// read that cache. Partial online and offline modes map the synced Marcas table. The
        /// counter advances only in total online mode.
        /// </summary>
        public static async Task<List<ItemListaMarcas>> ObtenerMarcas(bool forzarRecarga)
        {
			try
			{ 
				using DataContext contexto = new DataContext();
				List<ItemListaMarcas> result = new List<ItemListaMarcas>();
				Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
				bool hacerPeticion = (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE);
				if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
				{
					if (hacerPeticion)
					{
						hacerPeticion = cantidadLlamadosListarMarcas % (configuracion.CantidadRequest) == 0;
						cantidadLlamadosListarMarcas++;
					}
					if (hacerPeticion || forzarRecarga)
					{
						var response = await HttpUtils.GetJSON("/marcas");
						result = JsonConvert.DeserializeObject<List<ItemListaMarcas>>(response);
						// The cache is replaced as a whole with the latest server list.
						contexto.VaciarTablaItemListaMarcas();
						foreach (ItemListaMarcas marca in result)
						{
							contexto.Insertar(marca);
						}
					}
					else
					{
						result = contexto.ConsultarItemListaMarcas();
					}
				}
				else
				{
					List<Marcas> marcasDB = contexto.ConsultarMarcas();
					foreach (Marcas marca in marcasDB)
					{
						result.Add(new ItemListaMarcas
						{
							Id = marca.Id,
							IdMarca = marca.IdMarca,
							Nombre = marca.Nombre
						});
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
        }

        /// <summary>
        /// Same paging scheme as SincronizarClientes, but the request also carries the currency
        /// chosen from TipoCambio and the session's branch. Every product is stored with
        /// ControlStock set to PEDIDO_INV_SIN_CONTROL, whatever the server sent.
        /// </summary>
        public static async Task<bool> SincronizarProductos(Context activity)
        {
            var dialog = new CargandoDialog(activity, "Sincronizando productos ...");
            try
            {
				using DataContext contexto = new DataContext();
                contexto.VaciarTablaProductos();
                bool hayMasPaginas = true;
                int pagina = 0;
                int cantRegistrosPersistidos = 0;
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
                // Stays 0 when TipoCambio is neither pesos nor dollars, and 0 is then sent as the
                // currency segment.
                int idMoneda = 0;
                if (configuracion.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS)
                {
                    idMoneda = ConfiguracionEnum.TIPO_MONEDA_PESOS_ID;
                }
                else if (configuracion.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES)
                {
                    idMoneda = ConfiguracionEnum.TIPO_MONEDA_DOLARES_ID;
                }
                int idSucursal = SessionManager.getSucursalID();
                while (hayMasPaginas)
                {
                    var response = await HttpUtils.GetJSON("/syncproductos/"
                                                           + pagina.ToString() + "/"
                                                           + idMoneda.ToString() + "/"
                                                           + idSucursal.ToString());
                    JObject json = JObject.Parse(response);
                    int totalPags = (int)json["TotalPaginas"];
                    JArray jsonData = (JArray)json["Jdata"];
                    var result = jsonData.ToString();
                    var jsonProductos = JsonConvert.DeserializeObject<List<Productos>>(result);

                    foreach (Productos producto in jsonProductos)
                    {
                        producto.ControlStock = ProductoEnum.PEDIDO_INV_SIN_CONTROL;
                        contexto.Insertar(producto);
                    }
                    cantRegistrosPersistidos += jsonProductos.Count;
                    pagina++;
                    hayMasPaginas = cantRegistrosPersistidos < totalPags;
                    if (totalPags > 0)
                    {
                        dialog.setProgress(cantRegistrosPersistidos * 100 / totalPags);
                    }
                }
                dialog.setProgress(100);
                return true;
            }
			catch (Exception ex)
			{
				dialog.setProgress(100);
				throw new Exception("Ocurrio un error al sincronizar los productos - ERROR: " + ex.Message);
			}
        }

        /// <summary>
        /// In total online mode, an empty or null text returns an empty list without a request;
        /// otherwise it searches the server by the escaped text, currency, branch and order. In
        /// partial online and offline modes, an empty text returns the whole local catalog and any
        /// other text filters it by name.
        /// </summary>
        public static async Task<List<ItemProducto>> ObtenerProductos(string texto,
                                                                      int idMoneda,
                                                                      int idSucursal,
                                                                      int idPedido)
        {
            try
            { 
                using DataContext contexto = new DataContext();
                List<ItemProducto> result = new List<ItemProducto>();
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
                if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
                {
                    if (texto != null && texto != "")
                    {
                        var response = await HttpUtils.GetJSON("/productos/" + Uri.EscapeDataString(texto) +
                                                                        "/" + idMoneda.ToString() +
                                                                        "/" + idSucursal.ToString() +
                                                                        "/" + idPedido.ToString());
                        result = JsonConvert.DeserializeObject<List<ItemProducto>>(response);
                    }
                }
                else
                {
                    List<Productos> productosDB = new List<Productos>();
                    if (texto == null || texto == "")
                    {
                        productosDB = contexto.ConsultarProductos();
                    }
                    else
                    {
                        productosDB = contexto.BuscarProductosPorNombre(texto);
                    }
                    foreach (Productos producto in productosDB)
                    {
                        result.Add(new ItemProducto
                        {
                            Cantidad = producto.Cantidad,
                            ControlStock = producto.ControlStock,
                            Id = producto.Id,
                            IdCategoria = producto.IdCategoria,
                            IdMarca = producto.IdMarca,
                            IdProducto = producto.IdProducto,
                            ItemCategoria = producto.ItemCategoria,
                            ItemCategoriaID = producto.ItemCategoriaID,
                            ItemCrearPedido = producto.ItemCrearPedido,
                            ItemCrearPedidoID = producto.ItemCrearPedidoID,
                            Nombre = producto.Nombre,
                            NombreMarca = producto.NombreMarca,
                            Numero = producto.Numero,
                            PrecioUnitario = producto.PrecioUnitario,
                            Stock = producto.Stock,
                            TipoProducto = producto.TipoProducto,
                            PrecioUnitarioDolares = producto.PrecioUnitarioDolares,
                            PrecioUnitarioPesos = producto.PrecioUnitarioPesos
                        });
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

		/// <summary>
		/// Fetches products by id only in partial online mode, by posting the id list with
		/// currency, branch and order as JSON. In every other mode it returns an empty list without
		/// a request.
		/// </summary>
		public static async Task<List<ItemProducto>> ObtenerProductosEspecificos(int idMoneda,
																	  int idSucursal,
																	  int idPedido,
																	  List<int> ids)
		{
			try
			{
                using DataContext contexto = new DataContext();
                var resultados = new List<ItemProducto>();
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
				if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_PARCIAL)
				{
					var dtoRequest = new ListaIdProductosDTO
					{
						idMoneda = idMoneda,
						idPedido = idPedido,
						idSucursal = idSucursal,
						ids = ids
					};
					var response = await HttpUtils.PostJSON("/porductosporid", dtoRequest);
					resultados = JsonConvert.DeserializeObject<List<ItemProducto>>(response);
				}
				return resultados;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

        /// <summary>
        /// Returns a brand's products grouped by category. In total online mode, it fetches from
        /// the server when the counter allows it, when no cached category exists for the brand, or
        /// when forzarOnline is set, and stores the result in the cache tagged SELECCION_MARCA;
        /// otherwise it rebuilds the groups from that cache. Offline and in partial mode, it groups
        /// the synced Productos of the brand under their local Categorias. Offline errors are not
        /// wrapped.
        /// </summary>
        public static async Task<List<ItemCategoria>> ObtenerProductosYCategorias(int idMarca,
                                                                                   int idMoneda,
                                                                                   int idSucursal,
                                                                                   int idPedido,
                                                                                   bool forzarOnline)
        {
            using var contexto = new DataContext();
            List<ItemCategoria> result = new List<ItemCategoria>();
            Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
            if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
            {
                bool hacerPeticionCantidadProducto = false;
                // An empty cache for this brand forces a request, whatever the counter says.
                hacerPeticionCantidadProducto = contexto.ConsultarItemCategoriaPorMarca(idMarca).Count == 0;
                bool hacerPeticion = (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE);
                if (hacerPeticion)
                {
                    // This counter is shared with ObtenerCategorias, so a call there can move the
                    // refresh point here.
                    hacerPeticion = cantidadLlamadosListarCategorias % (configuracion.CantidadRequest) == 0;
                    cantidadLlamadosListarCategorias++;
                }
                if (hacerPeticion || hacerPeticionCantidadProducto || forzarOnline)
                {
                    try
                    {
                        var response = await HttpUtils.GetJSON("/productospormarca/" + idMarca.ToString()
                                                               + "/" + idMoneda.ToString()
                                                               + "/" + idSucursal.ToString()
                                                               + "/" + idPedido.ToString());
                        var lista = JsonConvert.DeserializeObject<List<ItemCategoriaDTO>>(response);
                        foreach (ItemCategoriaDTO dto in lista)
                        {
                            var productos = new List<ItemProducto>();
                            foreach (ItemProductoDTO dtoProducto in dto.Productos)
                            {
                                productos.Add(
                                    new ItemProducto
                                    {
                                        Id = dtoProducto.Id,
                                        Cantidad = dtoProducto.Cantidad,
                                        IdProducto = dtoProducto.IdProducto,
                                        Nombre = dtoProducto.Nombre,
                                        PrecioUnitario = dtoProducto.PrecioUnitario,
                                        Stock = dtoProducto.Stock,
                                        NombreMarca = dtoProducto.NombreMarca,
                                        Numero = Convert.ToInt64(dtoProducto.Numero),
                                        ControlStock = dtoProducto.ControlStock,
                                        IdCategoria = dto.IdCategoria,
                                        TipoProducto = ProductoEnum.PRODUCTO_DE_SELECCION_MARCA,
                                        PrecioUnitarioDolares = dtoProducto.PrecioUnitarioDolares,
                                        PrecioUnitarioPesos = dtoProducto.PrecioUnitarioPesos
                                    });
                            }
                            result.Add(new ItemCategoria
                            {
                                Id = dto.Id,
                                IdCategoria = dto.IdCategoria,
                                IdMarca = idMarca,
                                Nombre = dto.Nombre,
                                Productos = productos,
                                TipoCategoria = CategoriaEnum.CATEGORIA_DE_SELECCION_MARCA
                            });
                        }

                        foreach (ItemCategoria itemCategoria in result)
                        {
                            var itemCategoriaLocal = contexto.ConsultarItemCategoria(itemCategoria.IdCategoria);
                            // Only cached rows tagged by this method are removed first; a row with
                            // the same id saved by the category screen is left alone.
                            if (itemCategoriaLocal != null && itemCategoriaLocal.TipoCategoria == CategoriaEnum.CATEGORIA_DE_SELECCION_MARCA)
                            {
                                contexto.Eliminar(itemCategoriaLocal);
                            }
                            contexto.Insertar(itemCategoria);
                            foreach (ItemProducto itemProducto in itemCategoria.Productos)
                            {
                                var itemProductoLocal = contexto.ConsultarItemProducto(itemProducto.IdProducto);
                                if (itemProductoLocal != null && itemProductoLocal.TipoProducto == ProductoEnum.PRODUCTO_DE_SELECCION_MARCA)
                                {
                                    contexto.Eliminar(itemProductoLocal);
                                }
                                contexto.Insertar(itemProducto);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                    List<ItemCategoria> listaItemCategoria = contexto.ConsultarItemCategoriaPorMarca(idMarca);
                    foreach (ItemCategoria itemCategoria in listaItemCategoria)
                    {
                        // Only categories and products tagged SELECCION_MARCA are returned, so
                        // rows cached by the category screen are not mixed in.
                        if (itemCategoria.TipoCategoria == CategoriaEnum.CATEGORIA_DE_SELECCION_MARCA)
                        {
                            result.Add(itemCategoria);
                        }
                    }
                    foreach (ItemCategoria itemCategoria in result)
                    {
                        List<ItemProducto> productos = contexto.ConsultarItemProductoPorCategoria(itemCategoria.IdCategoria);
                        foreach (ItemProducto itemProd in productos)
                        {
                            if (itemProd.TipoProducto == ProductoEnum.PRODUCTO_DE_SELECCION_MARCA)
                            {
                                // Cached categories may come back without a product list, so one
                                // is created before the first product is added.
                                if (itemCategoria.Productos == null)
                                {
                                    itemCategoria.Productos = new List<ItemProducto>();
                                }
                                itemCategoria.Productos.Add(itemProd);
                            }
                        }
                    }
                }
            }
            else
            {
                List<Productos> productos = contexto.BuscarProductosPorIdMarca(idMarca);
                List<Categorias> categorias = new List<Categorias>();
                foreach (Productos item in productos)
                {
                    // Collects distinct categories in the order their first product appears:
                    // products in categories 4, 2, 4 give [4, 2].
                    var categoriaExistente = categorias.Find(categoria => categoria.IdCategoria == item.IdCategoria);
                    if (categoriaExistente == null)
                    {
                        categorias.Add(contexto.ConsultarCategorias(item.IdCategoria));
                    }
                }
                foreach (Categorias c in categorias)
                {
                    List<ItemProducto> productosRes = new List<ItemProducto>();
                    // Every product of the brand is checked against each category. Products are
                    // copied with the category id, and their TipoProducto is left unset.
                    foreach (Productos p in productos)
                    {
                        if (p.IdCategoria == c.IdCategoria)
                        {
                            productosRes.Add(new ItemProducto
                            {
                                Id = p.Id,
                                Cantidad = p.Cantidad,
                                IdProducto = p.IdProducto,
                                Nombre = p.Nombre,
                                PrecioUnitario = p.PrecioUnitario,
                                Stock = p.Stock,
                                NombreMarca = p.NombreMarca,
                                Numero = p.Numero,
                                ControlStock = p.ControlStock,
                                IdCategoria = c.IdCategoria,
                                PrecioUnitarioPesos = p.PrecioUnitarioPesos,
                                PrecioUnitarioDolares = p.PrecioUnitarioDolares
                            });
                        }
                    }
                    result.Add(new ItemCategoria
                    {
                        Id = c.Id,
                        IdCategoria = c.IdCategoria,
                        IdMarca = idMarca,
                        Productos = productosRes,
                        Nombre = c.Nombre
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// In total online mode, it fetches a category's products when the counter allows it, when
        /// the cache has none for the category, or when forzarOnline is set. It tags them
        /// SELECCION_CATEGORIA and stores them; otherwise it returns only cached products with that
        /// tag. Partial online and offline modes map the synced Productos rows of the category.
        /// </summary>
        public static async Task<List<ItemProducto>> ObtenerProductosPorCategoria(int idCategoria,
                                                                                  int idMoneda,
                                                                                  int idSucursal,
                                                                                  int idPedido,
                                                                                  bool forzarOnline)
        {
            try
            {
                using DataContext contexto = new DataContext();
                List<ItemProducto> result = new List<ItemProducto>();
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
                if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
                {
                    bool hacerPeticionCantidadProducto = false;

                    // An empty cache for this category forces a request, whatever the counter
                    // says.
                    hacerPeticionCantidadProducto = contexto.ConsultarItemProductoPorCategoria(idCategoria).Count == 0;
                    bool hacerPeticion = (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE);
                    if (hacerPeticion)
                    {
                        hacerPeticion = cantidadLlamadosListarProductosPorCategoria % (configuracion.CantidadRequest) == 0;
                        cantidadLlamadosListarProductosPorCategoria++;
                    }
                    if (hacerPeticion || hacerPeticionCantidadProducto || forzarOnline)
                    {
                        var response = await HttpUtils.GetJSON("/productosporcategoria/" + idCategoria.ToString()
                                                               + "/" + idMoneda.ToString()
                                                               + "/" + idSucursal.ToString()
                                                               + "/" + idPedido.ToString());
                        result = JsonConvert.DeserializeObject<List<ItemProducto>>(response);
                        foreach (ItemProducto item in result)
                        {
                            // The server's items are given the requested category and tagged, then
                            // stored. A cached row with the same product id is replaced only when
                            // it carries the same tag.
                            item.IdCategoria = idCategoria;
                            item.TipoProducto = ProductoEnum.PRODUCTO_DE_SELECCION_CATEGORIA;
                            ItemProducto itemDB = contexto.ConsultarItemProducto(item.IdProducto);
                            if (itemDB != null && itemDB.TipoProducto == ProductoEnum.PRODUCTO_DE_SELECCION_CATEGORIA)
                            {
                                contexto.Eliminar(itemDB);
                            }
                            contexto.Insertar(item);
                        }
                    }
                    else
                    {
                        List<ItemProducto> productos = contexto.ConsultarItemProductoPorCategoria(idCategoria);
                        foreach (ItemProducto item in productos)
                        {
                            if (item.TipoProducto == ProductoEnum.PRODUCTO_DE_SELECCION_CATEGORIA)
                            {
                                result.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    List<Productos> productos = contexto.BuscarProductosPorIdCategoria(idCategoria);
                    foreach (Productos p in productos)
                    {
                        result.Add(new ItemProducto
                        {
                            Cantidad = p.Cantidad,
                            ControlStock = p.ControlStock,
                            Id = p.Id,
                            IdCategoria = p.IdCategoria,
                            IdMarca = p.IdMarca,
                            IdProducto = p.IdProducto,
                            ItemCategoria = p.ItemCategoria,
                            ItemCategoriaID = p.ItemCategoriaID,
                            ItemCrearPedido = p.ItemCrearPedido,
                            ItemCrearPedidoID = p.ItemCrearPedidoID,
                            Nombre = p.Nombre,
                            NombreMarca = p.NombreMarca,
                            Numero = p.Numero,
                            PrecioUnitario = p.PrecioUnitario,
                            Stock = p.Stock,
                            TipoProducto = p.TipoProducto,
                            PrecioUnitarioPesos = p.PrecioUnitarioPesos,
                            PrecioUnitarioDolares = p.PrecioUnitarioDolares
                        });
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Only in total online mode does it fetch the categories and products for a client; every
        /// other mode returns an empty list.
        /// </summary>
        public static async Task<List<ItemCategoria>> ObtenerCategoriasPorCliente(int idCliente,
                                                                                   int idMoneda,
                                                                                   int idSucursal,
                                                                                   int idPedido)
        {
            Configuracion configuracion = null;
            using (DataContext contexto = new DataContext())
            {
                configuracion = contexto.ConsultarConfiguracion()[0];
            }
            var result = new List<ItemCategoria>();
            if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
            {
                try
                {
                    var response = await HttpUtils.GetJSON("/productosporcliente/" + idCliente.ToString()
                                                           + "/" + idMoneda.ToString()
                                                           + "/" + idSucursal.ToString()
                                                           + "/" + idPedido.ToString());
                    result = JsonConvert.DeserializeObject<List<ItemCategoria>>(response);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Asks the server for a product's stock in either online mode. Offline it returns 0
        /// without reading any local table.
        /// </summary>
        public static async Task<int> obtenerStockProducto(int idProducto,
                                                           int idPedido,
                                                           int idSucursal)
        {
            int resultStock = 0;
            Configuracion configuracion = null;
            using (DataContext contexto = new DataContext())
            {
                configuracion = contexto.ConsultarConfiguracion()[0];
            }
            if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE)
            {
                try
                {
                    var response = await HttpUtils.GetJSON("/stockproducto/" + idProducto.ToString()
                                                           + "/" + idPedido.ToString()
                                                           + "/" + idSucursal.ToString());
                    var item = JsonConvert.DeserializeObject<StockProductoDTO>(response);
                    resultStock = item.Stock;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return resultStock;
        }

        /// <summary>
        /// Same paging and progress scheme as SincronizarClientes, applied to categories; the
        /// categories table is emptied before the first page.
        /// </summary>
        public static async Task<bool> SincronizarCategorias(Context activity)
        {
            var dialog = new CargandoDialog(activity, "Sincronizando categorias ...");
            try
            {
                using DataContext contexto = new DataContext();
                contexto.VaciarTablaCategorias();
                bool hayMasPaginas = true;
                int pagina = 0;
                int cantRegistrosPersistidos = 0;
                while (hayMasPaginas)
                {
                    var response = await HttpUtils.GetJSON("/synccategorias/" + pagina.ToString());
                    JObject json = JObject.Parse(response);
                    int totalPags = (int)json["TotalPaginas"];
                    JArray jsonData = (JArray)json["Jdata"];
                    var result = jsonData.ToString();
                    var jsonCategorias = JsonConvert.DeserializeObject<List<Categorias>>(result);

                    foreach (Categorias categoria in jsonCategorias)
                    {
                        contexto.Insertar(categoria);
                    }
                    cantRegistrosPersistidos += jsonCategorias.Count;
                    pagina++;
                    hayMasPaginas = cantRegistrosPersistidos < totalPags;
                    if (totalPags > 0)
                    {
                        dialog.setProgress(cantRegistrosPersistidos * 100 / totalPags);
                    }
                }
                dialog.setProgress(100);
                return true;
            }
            catch (Exception ex)
            {
                dialog.setProgress(100);
                throw new Exception("Ocurrio un error al sincronizar las categorias - ERROR: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the child categories of idCategoria; a value of zero or less requests the root
        /// list from /categorias. In total online mode, the server list replaces the cache for this
        /// parent when the counter allows it, when forzarRecarga is set, or when nothing is cached.
        /// Otherwise only cached rows tagged SELECCION_CATEGORIA are returned. Partial online and
        /// offline modes read the synced Categorias by parent id.
        /// </summary>
        public static async Task<List<ItemCategoria>> ObtenerCategorias(int idCategoria,
                                                                        bool forzarRecarga)
        {
            try
            {
                using DataContext contexto = new DataContext();
                List<ItemCategoria> result = new List<ItemCategoria>();
                Configuracion configuracion = contexto.ConsultarConfiguracion()[0];
                if (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE && configuracion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
                {
                    bool hacerPeticionCantidadProducto = false;

                    hacerPeticionCantidadProducto = contexto.ConsultarItemCategoriaPorIdPadre(idCategoria).Count == 0;
                    bool hacerPeticion = (configuracion.Modo == ConfiguracionEnum.MODO_ONLINE);
                    if (hacerPeticion)
                    {
                        // This counter is shared with ObtenerProductosYCategorias, so refreshes
                        // here and there follow one common cycle.
                        hacerPeticion = cantidadLlamadosListarCategorias % (configuracion.CantidadRequest) == 0;
                        cantidadLlamadosListarCategorias++;
                    }
                    if (hacerPeticion || forzarRecarga || hacerPeticionCantidadProducto)
                    {
                        var url = "/categorias";
                        if (idCategoria > 0)
                        {
                            url += "/" + idCategoria.ToString();
                        }
                        var response = await HttpUtils.GetJSON(url);
                        result = JsonConvert.DeserializeObject<List<ItemCategoria>>(response);
                        // Only this parent's cached children are cleared. Each new row records the
                        // parent and is tagged so that later cache reads can filter on it.
                        contexto.VaciarTablaItemCategoriaPorIdPadre(idCategoria);
                        foreach (ItemCategoria itemCategoria in result)
                        {
                            itemCategoria.IdCategoriaPadre = idCategoria;
                            itemCategoria.TipoCategoria = CategoriaEnum.CATEGORIA_DE_SELECCION_CATEGORIA;
                            contexto.Insertar(itemCategoria);
                        }
                    }
                    else
                    {
                        List<ItemCategoria> categoriasDB = contexto.ConsultarItemCategoriaPorIdPadre(idCategoria);
                        foreach (ItemCategoria item in categoriasDB)
                        {
                            if (item.TipoCategoria == CategoriaEnum.CATEGORIA_DE_SELECCION_CATEGORIA)
                            {
                                result.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    List<Categorias> categoriasDB = contexto.BuscarCategoriaPorIdPadre(idCategoria);
                    foreach (Categorias c in categoriasDB)
                    {
                        // All fields are copied from the synced row, including its own
                        // TipoCategoria, so offline results are not filtered by tag.
                        result.Add(new ItemCategoria
                        {
                            Nombre = c.Nombre,
                            IdMarca = c.IdMarca,
                            Id = c.Id,
                            EsHoja = c.EsHoja,
                            IdCategoria = c.IdCategoria,
                            IdCategoriaPadre = c.IdCategoriaPadre,
                            JsonArrayProductos = c.JsonArrayProductos,
                            Productos = c.Productos,
                            TipoCategoria = c.TipoCategoria
                        });
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
