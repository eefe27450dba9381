/*
 * Lets the user view and edit the app's stored Configuracion row and manage the locally cached
 * data. When the view is created, cargarDatosAsync reads the first configuration row, fills the
 * text fields, builds each spinner's adapter and selects the position matching the stored value,
 * then hides the connection, sync, erase and mode controls. Tapping the activity's back button
 * runs Done_Click, which reads every widget back, turns the two time spinners into ints, clamps
 * the two counts to at least 1, replaces the configuration row and navigates back. The sync
 * handler stores the mode as online, empties the cache tables, refills them through
 * FachadaDataProvider and then restores the mode; the erase handler only empties cache tables.
 * Spinner indexes used when loading must stay in step with the item order in each spinner builder
 * for a load and save to round-trip.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using EvleZo.cache;
using EvleZo.database;
using EvleZo.dataprovider;
using EvleZo.models;
using EvleZo.Enum;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using EvleZo.utils;

namespace EvleZo.fragments
{
    /// <summary>
    /// Settings screen fragment. Its widget fields are assigned only in cargarDatosAsync and the
    /// spinner builder methods, so Done_Click and the other handlers that read them rely on that
    /// method having run first.
    /// </summary>
    class SettingsFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Holds the class name as text; it is a static field that is neither const nor readonly.
        /// </summary>
        public static string NOMBRE_FRAGMENT = "SettingsFragment";

        /// <summary>
        /// Text fields for the server URL, user name and password. They are filled from the stored
        /// configuration in cargarDatosAsync and read back by Done_Click, even though the user and
        /// password fields are hidden on this screen.
        /// </summary>
        private EditText url;
        private EditText usuario;
        private EditText pass;

        /// <summary>
        /// These buttons get their Click handlers in cargarDatosAsync, but all three are hidden at
        /// the end of that same method.
        /// </summary>
        private Button probarConexionButton;
        private Button sincronizarDatosButton;
        private Button borrarDatosButton;
    

        /// <summary>
        /// Each spinner field is assigned by its builder method, such as modoSpinner or
        /// tipoCambioSpinner, and its selected index refers to the item order in that method's
        /// array.
        /// </summary>
        private Spinner spinnerModo;
        private Spinner spinnerTipoCambio;
        private Spinner spinnerMostrarPrecios;
        private Spinner spinnerTiempoEsperaInactividad;
        private Spinner spinnerTiempoEsperaSincronizacion;
        /// <summary>
        /// Count fields shown as text from the stored ints and parsed back in Done_Click, where a
        /// value below 1 or text that does not parse becomes 1.
        /// </summary>
        private EditText cantidadRequest;
        private EditText cantidadProductos;
        private Spinner spinnerTipoModoOnline;
        private Spinner spinnerTipoAtajo;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        /// <summary>
        /// Only inflates the layout; passing false lets the fragment manager attach it, and all
        /// view lookup and wiring happens later in OnViewCreated and cargarDatosAsync.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.layout_fragment_settings, container, false);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // The back button is looked up through the Activity rather than the inflated view, and
            // tapping it saves the screen and leaves.
            var doneBtn = Activity.FindViewById<ImageButton>(Resource.Id.left_back_action_bar);
            doneBtn.Click += Done_Click;
            // The method contains no await, so it runs to completion here and every field is
            // filled before OnViewCreated returns.
            cargarDatosAsync();
        }

        /// <summary>
        /// Saves the screen as a new Configuracion row and leaves. Each spinner is read with
        /// SelectedItem.ToString(), so the stored strings are the ConfiguracionEnum texts the
        /// adapters were filled with, and every spinner must already have been built by
        /// cargarDatosAsync.
        /// </summary>
        private void Done_Click(object sender, EventArgs e)
        {
            string urlAux = url.Text;
            string usuarioAux = usuario.Text;
            string passAux = pass.Text;

            string modoAux = spinnerModo.SelectedItem.ToString();
            string tipoCambioAux = spinnerTipoCambio.SelectedItem.ToString();
            string mostrarPreciosAux = spinnerMostrarPrecios.SelectedItem.ToString();
            string tiempoEsperaInactividadAux = spinnerTiempoEsperaInactividad.SelectedItem.ToString();
            string tiempoEsperaSincronizacionAux = spinnerTiempoEsperaSincronizacion.SelectedItem.ToString();
            string tipoModoOnlineAux = spinnerTipoModoOnline.SelectedItem.ToString();
            string tipoAtajoAux = spinnerTipoAtajo.SelectedItem.ToString();

            // Only the two time spinners are turned into ints. Their labels are matched against
            // the ConfiguracionEnum text constants, and a label that matches none is stored as 0.
            int tiempoEsperaInactividadAuxInt = obtenerTiempoEsperaInactividadPorString(tiempoEsperaInactividadAux);
            int tiempoEsperaSincronizacionAuxInt = obtenerTiempoEsperaSincronizacionPorString(tiempoEsperaSincronizacionAux);

            // TryParse writes 0 to the out variable when parsing fails, overwriting the initial 1,
            // so the check below restores it. For example, "abc" gives 0 and then 1, "-3" gives 1,
            // an empty field gives 1, and "25" stays 25.
            int cantidadRequestAuxInt = 1;
            Int32.TryParse(cantidadRequest.Text, out cantidadRequestAuxInt);
            if(cantidadRequestAuxInt < 1)
            {
                cantidadRequestAuxInt = 1;
            }

            // Same parse and clamp as above: 0, a negative number or non-numeric text is saved as
            // 1.
            int cantidadProductosAuxInt = 1;
            Int32.TryParse(cantidadProductos.Text, out cantidadProductosAuxInt);
            if (cantidadProductosAuxInt < 1)
            {
                cantidadProductosAuxInt = 1;
            }

            Configuracion configuracionAux = new Configuracion
            {
                URL = urlAux,
                Username = usuarioAux,
                Password = passAux,
                Modo = modoAux,
                TipoCambio = tipoCambioAux,
                MostrarPrecios = mostrarPreciosAux,
                TiempoEsperaInactividad = tiempoEsperaInactividadAuxInt,
                TiempoEsperaSincronizacion = tiempoEsperaSincronizacionAuxInt,
                CantidadRequest = cantidadRequestAuxInt,
                CantidadProductos = cantidadProductosAuxInt,
                TipoModoOnline = tipoModoOnlineAux,
                TipoAtajo = tipoAtajoAux
            };

            // The configuration table is kept to a single row by emptying it before inserting.
            // cargarDatosAsync and the sync handler read only element [0], so without the emptying
            // step extra rows would pile up behind the one they read.
            using (DataContext dataContextAux = new DataContext())
            {
                dataContextAux.VaciarTablaConfiguracion();
                dataContextAux.Insertar(configuracionAux);
            }

            // Navigation happens only after the using block has written the row and disposed the
            // context.
            Activity.OnBackPressed();
        }

        /// <summary>
        /// Loads the stored configuration into the widgets. It reads ConsultarConfiguracion()[0],
        /// so at least one configuration row must exist; with none, that index fails before any
        /// widget is set. Each spinner is built by its helper before SetSelection, because the
        /// helper assigns the field and sets the adapter that the index refers to.
        /// </summary>
        public async void cargarDatosAsync()
        {
            Configuracion configuraion;
            using (DataContext dataContextAux = new DataContext())
            {
                configuraion = dataContextAux.ConsultarConfiguracion()[0];
            }

            url = Activity.FindViewById<EditText>(Resource.Id.url);
            usuario = Activity.FindViewById<EditText>(Resource.Id.usuario);
            pass = Activity.FindViewById<EditText>(Resource.Id.pass);

            url.Text = configuraion.URL;
            usuario.Text = configuraion.Username;
            pass.Text = configuraion.Password;

            probarConexionButton = Activity.FindViewById<Button>(Resource.Id.probarConexionButton);
            // Handlers are attached with +=, so each run of this method adds one more handler to
            // each button.
            probarConexionButton.Click += ProbarConexionButton_Click;

            sincronizarDatosButton = Activity.FindViewById<Button>(Resource.Id.sincronizarDatosButton);
            sincronizarDatosButton.Click += SincronizarDatosButton_Click;

            borrarDatosButton = Activity.FindViewById<Button>(Resource.Id.borrarDatosButton);
            borrarDatosButton.Click += BorrarDatosButton_Click;

            modoSpinner();
            // Positions follow the item order in modoSpinner: online is 0 and offline is 1. A
            // stored value matching neither leaves the spinner on its default first item, which
            // Done_Click would then save.
            if (configuraion.Modo == ConfiguracionEnum.MODO_ONLINE)
            {
                spinnerModo.SetSelection(0);
            }
            else if (configuraion.Modo == ConfiguracionEnum.MODO_OFFLINE)
            {
                spinnerModo.SetSelection(1);
            }

            tipoCambioSpinner();
            if (configuraion.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS)
            {
                spinnerTipoCambio.SetSelection(0);
            }
            else if (configuraion.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES)
            {
                spinnerTipoCambio.SetSelection(1);
            }

            mostrarPreciosSpinner();
            if (configuraion.MostrarPrecios == ConfiguracionEnum.MOSTRAR_PRECIOS_SI)
            {
                spinnerMostrarPrecios.SetSelection(0);
            }
            else if (configuraion.MostrarPrecios == ConfiguracionEnum.MOSTRAR_PRECIOS_NO)
            {
                spinnerMostrarPrecios.SetSelection(1);
            }

            tiempoEsperaInactividadSpinner();
            // Positions 0 to 6 follow the seven labels in tiempoEsperaInactividadSpinner but are
            // matched here by their INT_ values. For example, a stored
            // INT_TIEMPO_ESPERA_INACTIVIDAD_30 selects index 3, and an int equal to none of the
            // seven leaves the default selection.
            if (configuraion.TiempoEsperaInactividad == ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_5)
            {
                spinnerTiempoEsperaInactividad.SetSelection(0);
            }
            else if (configuraion.TiempoEsperaInactividad == ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_10)
            {
                spinnerTiempoEsperaInactividad.SetSelection(1);
            }
            else if (configuraion.TiempoEsperaInactividad == ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_15)
            {
                spinnerTiempoEsperaInactividad.SetSelection(2);
            }
            else if (configuraion.TiempoEsperaInactividad == ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_30)
            {
                spinnerTiempoEsperaInactividad.SetSelection(3);
            }
            else if (configuraion.TiempoEsperaInactividad == ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_1_M)
            {
                spinnerTiempoEsperaInactividad.SetSelection(4);
            }
            else if (configuraion.TiempoEsperaInactividad == ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_5_M)
            {
                spinnerTiempoEsperaInactividad.SetSelection(5);
            }
            else if (configuraion.TiempoEsperaInactividad == ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_10_M)
            {
                spinnerTiempoEsperaInactividad.SetSelection(6);
            }


            tiempoEsperaSincronizacionSpinner();
            // Same seven-step mapping as the inactivity spinner, using the synchronization
            // constants. This spinner is hidden below, but Done_Click still reads and saves its
            // selection.
            if (configuraion.TiempoEsperaSincronizacion == ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_5)
            {
                spinnerTiempoEsperaSincronizacion.SetSelection(0);
            }
            else if (configuraion.TiempoEsperaSincronizacion == ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_10)
            {
                spinnerTiempoEsperaSincronizacion.SetSelection(1);
            }
            else if (configuraion.TiempoEsperaSincronizacion == ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_15)
            {
                spinnerTiempoEsperaSincronizacion.SetSelection(2);
            }
            else if (configuraion.TiempoEsperaSincronizacion == ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_30)
            {
                spinnerTiempoEsperaSincronizacion.SetSelection(3);
            }
            else if (configuraion.TiempoEsperaSincronizacion == ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_1_M)
            {
                spinnerTiempoEsperaSincronizacion.SetSelection(4);
            }
            else if (configuraion.TiempoEsperaSincronizacion == ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_5_M)
            {
                spinnerTiempoEsperaSincronizacion.SetSelection(5);
            }
            else if (configuraion.TiempoEsperaSincronizacion == ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_10_M)
            {
                spinnerTiempoEsperaSincronizacion.SetSelection(6);
            }

            cantidadRequest = Activity.FindViewById<EditText>(Resource.Id.cantidadRequest);
            // Counts are shown as text with ToString and parsed back into ints when the screen is
            // saved.
            cantidadRequest.Text = configuraion.CantidadRequest.ToString();

            cantidadProductos = Activity.FindViewById<EditText>(Resource.Id.cantidadProductos);
            cantidadProductos.Text = configuraion.CantidadProductos.ToString();

            tipoModoOnlineSpinner();
            // Parcial is index 0 and total is 1, matching tipoModoOnlineSpinner. The spinner
            // itself is not in the hide list below, but its label is.
            if (configuraion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_PARCIAL)
            {
                spinnerTipoModoOnline.SetSelection(0);
            }
            else if (configuraion.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL)
            {
                spinnerTipoModoOnline.SetSelection(1);
            }

            tipoAtajoSpinner();
            // Desde marca, desde categoria and busqueda are indexes 0, 1 and 2, matching the array
            // in tipoAtajoSpinner.
            if (configuraion.TipoAtajo == ConfiguracionEnum.TIPO_ATAJO_DESDE_MARCA)
            {
                spinnerTipoAtajo.SetSelection(0);
            }
            else if (configuraion.TipoAtajo == ConfiguracionEnum.TIPO_ATAJO_DESDE_CATEGORIA)
            {
                spinnerTipoAtajo.SetSelection(1);
            }
            else if (configuraion.TipoAtajo == ConfiguracionEnum.TIPO_ATAJO_BUSQUEDA)
            {
                spinnerTipoAtajo.SetSelection(2);
            }



            //Ocultar botones no utilizados
            Activity.FindViewById<TextView>(Resource.Id.tituloConexionAOdoo1).Visibility = ViewStates.Gone;
            // Hiding only changes visibility, and the fields keep their loaded text, so Done_Click
            // saves the stored user and password back unchanged.
            Activity.FindViewById<EditText>(Resource.Id.usuario).Visibility = ViewStates.Gone;
            Activity.FindViewById<EditText>(Resource.Id.pass).Visibility = ViewStates.Gone;
            Activity.FindViewById<TextView>(Resource.Id.tituloConexionAOdoo2).Visibility = ViewStates.Gone;

            // With these three buttons hidden, the connection test, sync and erase handlers wired
            // above cannot be reached from this screen.
            Activity.FindViewById<Button>(Resource.Id.probarConexionButton).Visibility = ViewStates.Gone;
            Activity.FindViewById<Button>(Resource.Id.sincronizarDatosButton).Visibility = ViewStates.Gone;
            Activity.FindViewById<Button>(Resource.Id.borrarDatosButton).Visibility = ViewStates.Gone;

            Activity.FindViewById<Spinner>(Resource.Id.modoSpinner).Visibility = ViewStates.Gone;

            Activity.FindViewById<Spinner>(Resource.Id.tiempoEsperaSincronizacionSpinner).Visibility = ViewStates.Gone;
            Activity.FindViewById<TextView>(Resource.Id.tituloConexionAOdoo1).Visibility = ViewStates.Gone;
            Activity.FindViewById<TextView>(Resource.Id.modoOnlineTextView).Visibility = ViewStates.Gone;

            Activity.FindViewById<TextView>(Resource.Id.tipoModoOnlineTextView).Visibility = ViewStates.Gone;
            Activity.FindViewById<TextView>(Resource.Id.tipoAtajoTextView).Visibility = ViewStates.Gone;
        }
        /// <summary>
        /// Shows a loading dialog while FachadaDataProvider.ProbarConexion runs, then hides it and
        /// reports the returned bool as one of two messages in a SimpleDialog.
        /// </summary>
        private async void ProbarConexionButton_Click(object sender, EventArgs e)
        {
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);

            bool respuesta = await dataprovider.FachadaDataProvider.ProbarConexion(Activity);

            cargandoDialog.ocultar();
            String msg = "";
            if (respuesta)
            {
                msg = "La conexion funciona bien.";
            }
            else
            {
                msg = "No se ah podido establecer conexion con el servidor.";
            }
            SimpleDialog dialog = new SimpleDialog(Activity, msg);
        }
        /// <summary>
        /// Refills the local cache from the server. The stored mode is forced to online for the
        /// duration of the refill and put back afterwards, so the data provider calls below run
        /// while the saved configuration reads as online. Any exception is caught and its message
        /// shown. In that case the mode is restored too, but the tables emptied so far stay empty
        /// or partly filled.
        /// </summary>
        private async void SincronizarDatosButton_Click(object sender, EventArgs e)
        {
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            // Stays null until the stored mode has been read. The catch block uses null to tell
            // that the mode was never changed, and then skips the restore.
            string estadoActual = null;
            try
            {
                // One context is used for the whole refill, across all the awaits below, and is
                // disposed only after the original mode has been written back.
                using (DataContext dataContextAux = new DataContext())
                {
                    //Guardo config actual
                    Configuracion configuracionActual = dataContextAux.ConsultarConfiguracion()[0];

                    //Guardo estado actual
                    estadoActual = configuracionActual.Modo;

                    //Seteo estado de sincronizacion
                    configuracionActual.Modo = ConfiguracionEnum.MODO_ONLINE;
                    //borro primero configuracion y despues actualizo
                    dataContextAux.VaciarTablaConfiguracion();
                    dataContextAux.Insertar(configuracionActual);

                    bool pedidosTemporalesMandados = true;
                    List<PedidoTemporal> pedidosTemporalesACargar = dataContextAux.ConsultarPedidoTemporal();
                    foreach (PedidoTemporal pedidoTemporal in pedidosTemporalesACargar)
                    {
                        pedidosTemporalesMandados = true;
                    }
                    if (pedidosTemporalesMandados)
                    {
                        dataContextAux.VaciarTablaPedidoTemporal();
                    }
                    // These seven tables are the same ones BorrarDatosButton_Click empties; the
                    // sync additionally clears the temporary orders above.
                    dataContextAux.VaciarTablaItemListaUltimosPedidos();
                    dataContextAux.VaciarTablaItemCrearPedido();
                    dataContextAux.VaciarTablaItemListaClientes();

                    dataContextAux.VaciarTablaItemListaMarcas();
                    dataContextAux.VaciarTablaItemCategoria();

                    dataContextAux.VaciarTablaItemProducto();

                    dataContextAux.VaciarTablaUsuario();

                    //Actualizar marcas
                    List<cache.selecionarmarca.ItemListaMarcas> listaMarcas = await FachadaDataProvider.ObtenerMarcas(true);
                    // Brands are stored one at a time, and each brand's products and categories
                    // are fetched inside this loop, so one extra request is made per brand.
                    foreach (cache.selecionarmarca.ItemListaMarcas itemListaMarcas in listaMarcas)
                    {
                        dataContextAux.Insertar(itemListaMarcas);

                        //Actualizar productos
                        List<cache.selecionarproducto.ItemCategoria> listaProductosYCat = await FachadaDataProvider.ObtenerProductosYCategorias(itemListaMarcas.IdMarca, 
                            0, 0, 0,true);
                        foreach (cache.selecionarproducto.ItemCategoria itemCategoria in listaProductosYCat)
                        {
                            // Each category keeps its products as a JSON array of their ids;
                            // products 3, 7 and 9 give "[3,7,9]". Products are inserted before the
                            // category row that lists them, and Insertar is called once for each
                            // category a product appears in.
                            List<int> arrayIdProducto = new List<int>();

                            foreach (ItemProducto itemProducto in itemCategoria.Productos)
                            {
                                dataContextAux.Insertar(itemProducto);
                                arrayIdProducto.Add(itemProducto.IdProducto);
                            }

                            itemCategoria.JsonArrayProductos = Newtonsoft.Json.JsonConvert.SerializeObject(arrayIdProducto);
                            dataContextAux.Insertar(itemCategoria);
                        }
                    }

                    //Actualizar ultimos pedidos
                    List<cache.selecionarproducto.ItemCategoria> listaCategorias = dataContextAux.ConsultarItemCategoria();
                    // This block must follow the product refill: the loop below looks up each
                    // order product in the product table filled above, and run earlier it would
                    // find no cached rows.
                    List<cache.ultimospedidos.ItemListaUltimosPedidos> ultimosPedidos = await FachadaDataProvider.ListarUltimosPedidos(SessionManager.getUserID(),true);

                    foreach (cache.ultimospedidos.ItemListaUltimosPedidos itemListaUltimosPedidos in ultimosPedidos)
                    {
                        dataContextAux.Insertar(itemListaUltimosPedidos);

                        // Each order's detail is fetched with its own request, one per listed
                        // order.
                        cache.crearpedido.ItemCrearPedido itemCrearPedido = await FachadaDataProvider.ObtenerPedido(
                            itemListaUltimosPedidos.IdPedido);

                        List<ItemProducto> productos = itemCrearPedido.Productos;

                        // Maps product id to quantity for this order. If the same id appears
                        // twice, the later quantity overwrites the earlier one.
                        Dictionary<int, float> productosDictionary = new Dictionary<int, float>();
                        for (int i = 0; i < productos.Count; i++)
                        {
                            // When the product is already cached, the cached row replaces the one
                            // returned with the order, and takes the order's Cantidad with it.
                            ItemProducto itemProducto = dataContextAux.ConsultarItemProducto(productos[i].IdProducto);
                            if (itemProducto != null)
                            {
                                itemProducto.Cantidad = productos[i].Cantidad;
                                productos[i] = itemProducto;
                            }

                            productosDictionary[productos[i].IdProducto] = productos[i].Cantidad;
                        }

                        // Newtonsoft writes an int-keyed dictionary as an object with string keys:
                        // ids 12 and 15 with quantities 2 and 1.5 become {"12":2.0,"15":1.5}.
                        itemCrearPedido.JsonArrayProductos = Newtonsoft.Json.JsonConvert.SerializeObject(productosDictionary);

                        dataContextAux.Insertar(itemCrearPedido);
                    }

                    //Actualizar clientes
                    List<cache.seleccionarcliente.ItemListaClientes> listaClientes = await FachadaDataProvider.ObtenerClientes();
                    // Clients are inserted as returned, with no nested requests per item.
                    foreach (cache.seleccionarcliente.ItemListaClientes itemListaClientes in listaClientes)
                    {
                        dataContextAux.Insertar(itemListaClientes);
                    }

                    // Users go into the user table emptied above; nothing in this refill reads
                    // them back.
                    List<Usuario> listaUsuarios = await FachadaDataProvider.obtenerUsuarios();
                    foreach(Usuario usuario in listaUsuarios)
                    {
                        dataContextAux.Insertar(usuario);
                    }

                    //restauro el estado que tenia
                    configuracionActual.Modo = estadoActual;
                    //borro primero configuracion y despues actualizo
                    dataContextAux.VaciarTablaConfiguracion();
                    dataContextAux.Insertar(configuracionActual);
                }
            }
            catch (Exception ex)
            {
                //restauro el estado que tenia
                if (estadoActual != null)
                {
                    // A fresh context re-reads the row, which still holds the forced online mode
                    // if the failure came after that write, and replaces it with one carrying the
                    // saved mode.
                    using (DataContext dataContextAux = new DataContext())
                    {
                        Configuracion configuracionActual = dataContextAux.ConsultarConfiguracion()[0];
                        configuracionActual.Modo = estadoActual;
                        dataContextAux.VaciarTablaConfiguracion();
                        dataContextAux.Insertar(configuracionActual);
                    }
                }
                // The exception's message is shown as is; the loading dialog is hidden after the
                // try/catch in both outcomes.
                SimpleDialog dialog = new SimpleDialog(Activity, ex.Message);
            }
            cargandoDialog.ocultar();
        }
        /// <summary>
        /// Empties the same cached tables the sync clears before downloading, but leaves the
        /// configuration and temporary orders alone. It downloads nothing and shows no message when
        /// done.
        /// </summary>
        private void BorrarDatosButton_Click(object sender, EventArgs e)
        {
            // The loading dialog is created and hidden within the same synchronous call, with only
            // the table deletes in between.
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);

            using (DataContext dataContextAux = new DataContext())
            {
                dataContextAux.VaciarTablaItemListaUltimosPedidos();
                dataContextAux.VaciarTablaItemCrearPedido();
                dataContextAux.VaciarTablaItemListaClientes();

                dataContextAux.VaciarTablaItemListaMarcas();
                dataContextAux.VaciarTablaItemCategoria();

                dataContextAux.VaciarTablaItemProducto();

                dataContextAux.VaciarTablaUsuario();
            }

            cargandoDialog.ocultar();
        }
        /// <summary>
        /// Builds the mode spinner. Its item order defines the indexes used in cargarDatosAsync,
        /// where online is 0 and offline is 1.
        /// </summary>
        public void modoSpinner()
        {
            String[] items = { ConfiguracionEnum.MODO_ONLINE, ConfiguracionEnum.MODO_OFFLINE };
            spinnerModo = Activity.FindViewById<Spinner>(Resource.Id.modoSpinner);
            spinnerModo.ItemSelected += modoSpinnerClick;
            var adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

            spinnerModo.Adapter = adapter;
        }
        void modoSpinnerClick(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            string toast = string.Format("El tipo de descuento es {0}", spinner.GetItemAtPosition(e.Position));
        }

        /// <summary>
        /// Pesos then dolares, giving indexes 0 and 1 as used when loading.
        /// </summary>
        public void tipoCambioSpinner()
        {
            String[] items = { ConfiguracionEnum.TIPO_CAMBIO_PESOS, ConfiguracionEnum.TIPO_CAMBIO_DOLARES };
            spinnerTipoCambio = Activity.FindViewById<Spinner>(Resource.Id.tipoCambioSpinner);
            var adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

            spinnerTipoCambio.Adapter = adapter;
        }

        /// <summary>
        /// Si then no, giving indexes 0 and 1 as used when loading.
        /// </summary>
        public void mostrarPreciosSpinner()
        {
            String[] items = { ConfiguracionEnum.MOSTRAR_PRECIOS_SI, ConfiguracionEnum.MOSTRAR_PRECIOS_NO };
            spinnerMostrarPrecios = Activity.FindViewById<Spinner>(Resource.Id.mostrarPreciosSpinner);
            var adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

            spinnerMostrarPrecios.Adapter = adapter;
        }

        /// <summary>
        /// The seven labels here, at indexes 0 to 6, are the texts
        /// obtenerTiempoEsperaInactividadPorString turns into ints and the order cargarDatosAsync
        /// selects by, so a label change has to be made in all three places.
        /// </summary>
        public void tiempoEsperaInactividadSpinner()
        {
            String[] items = { ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_5, ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_10,
            ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_15, ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_30,
            ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_1_M, ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_5_M, 
            ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_10_M };
            spinnerTiempoEsperaInactividad = Activity.FindViewById<Spinner>(Resource.Id.tiempoEsperaInactividadSpinner);
            var adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

            spinnerTiempoEsperaInactividad.Adapter = adapter;
        }

        /// <summary>
        /// Same seven-label layout as the inactivity spinner;
        /// obtenerTiempoEsperaSincronizacionPorString and cargarDatosAsync depend on this order and
        /// text.
        /// </summary>
        public void tiempoEsperaSincronizacionSpinner()
        {
            String[] items = { ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_5, ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_10,
            ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_15, ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_30,
            ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_1_M, ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_5_M,
            ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_10_M };
            spinnerTiempoEsperaSincronizacion = Activity.FindViewById<Spinner>(Resource.Id.tiempoEsperaSincronizacionSpinner);
            var adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

            spinnerTiempoEsperaSincronizacion.Adapter = adapter;
        }

        /// <summary>
        /// Parcial then total, giving indexes 0 and 1.
        /// </summary>
        public void tipoModoOnlineSpinner()
        {
            String[] items = { ConfiguracionEnum.TIPO_MODO_ONLINE_PARCIAL, ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL };
            spinnerTipoModoOnline = Activity.FindViewById<Spinner>(Resource.Id.tipoModoOnlineSpinner);
            var adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

            spinnerTipoModoOnline.Adapter = adapter;
        }

        /// <summary>
        /// Three items, giving indexes 0 to 2 as used when loading.
        /// </summary>
        public void tipoAtajoSpinner()
        {
            String[] items = { ConfiguracionEnum.TIPO_ATAJO_DESDE_MARCA, ConfiguracionEnum.TIPO_ATAJO_DESDE_CATEGORIA, ConfiguracionEnum.TIPO_ATAJO_BUSQUEDA };
            spinnerTipoAtajo = Activity.FindViewById<Spinner>(Resource.Id.tipoAtajoSpinner);
            var adapter = new ArrayAdapter(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, items);

            spinnerTipoAtajo.Adapter = adapter;
        }

        /// <summary>
        /// Turns a spinner label into its INT_ constant by comparing it with each label text in
        /// turn; the first match wins. For example, the TIEMPO_ESPERA_INACTIVIDAD_15 label returns
        /// INT_TIEMPO_ESPERA_INACTIVIDAD_15.
        /// </summary>
        public int obtenerTiempoEsperaInactividadPorString(string spinnerValue)
        {
            if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_5)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_5;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_10)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_10;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_15)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_15;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_30)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_30;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_1_M)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_1_M;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_5_M)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_5_M;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_INACTIVIDAD_10_M)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_10_M;
            }

            // Fallback for text that matches no label; Done_Click stores this 0 as it is.
            return 0;
        }

        /// <summary>
        /// Same lookup for the synchronization labels, comparing in the same order and also
        /// returning 0 for text that matches none.
        /// </summary>
        public int obtenerTiempoEsperaSincronizacionPorString(string spinnerValue)
        {
            if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_5)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_5;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_10)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_10;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_15)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_15;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_30)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_30;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_1_M)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_1_M;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_5_M)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_5_M;
            }
            else if (spinnerValue == ConfiguracionEnum.TIEMPO_ESPERA_SINCRONIZACION_10_M)
            {
                return ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_10_M;
            }

            return 0;
        }
    }
}
