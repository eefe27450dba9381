/*
 * Drives the screen where an order is built for a client or an existing order is edited. It loads
 * the local configuration and the order, shows the order's products in a ListView with a header
 * row, and keeps a running total in the header. Tapping a row opens it for editing its quantity
 * and refreshes its stock. A long press enters a selection mode whose delete button removes the
 * chosen rows. Products come back from a wizard activity as JSON, and notes come back from another
 * activity, both through activityResult. Saving, sending and annulling all go through guardar,
 * which posts the quantities per product, and on success they return to the recent orders
 * fragment.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EvleZo.cache;
using EvleZo.cache.crearpedido;
using EvleZo.Enum;
using EvleZo.utils.adapters;
using EvleZo.utils.adapters.adaptersDTOs;
using EvleZo.database;
using EvleZo.dataprovider;
using EvleZo.dtos;
using EvleZo.interfaces;
using EvleZo.models;
using EvleZo.utils;

namespace EvleZo.fragments
    {
    /// <summary>
    /// Each row's DTO holds that row's UI state: estaExpandido for the one row being edited,
    /// estaSeleccionado in selection mode, sobrepasaStock after the server rejects a quantity, and
    /// cantidadSeleccionada, the quantity picked in the row. guardar sends cantidadSeleccionada,
    /// while the header total reads productoPedido.Cantidad.
    /// </summary>
    public class InfoCrearPedidoFragment : Android.Support.V4.App.Fragment, ActivityActions, BuscadorLista
        {
        public static string NOMBRE_FRAGMENT = "InfoCrearPedido";
        private ListView listViewProductosPedido;
        private ProductoPedidoAdapter adapter;
        /// <summary>
        /// Order being edited. A new order starts with Id and IdPedido at 0, and guardar sets both
        /// to the id the server returns; several methods treat IdPedido 0 as a not yet saved order.
        /// </summary>
        private ItemCrearPedido pedido;
        private TextView textViewTotalInfoCrearPedido;
        private TextView labeltotal;
        private TextView textViewTotalInfoCrearPedidoSimbolo;
        private ImageButton add;
        private ImageButton addNote;
        private ImageButton done;
        private ImageButton delete;
        private ImageButton addByClient;
        private ImageButton send;
        /// <summary>
        /// True from a long press until quitarModoSeleccion. While it is set, a tap toggles a row's
        /// selection instead of opening it, and delete replaces the add and done buttons.
        /// </summary>
        private bool modoSeleccion = false;
        private Spinner spinnerTipoCambio;
        /// <summary>
        /// Set only when the order was loaded by idPedido. In that case an empty list leaves the
        /// header as it is, and the title reads as a modification.
        /// </summary>
        private bool esModificaion;
        /// <summary>
        /// First configuration row, read during loading. Currency, price visibility, online or
        /// offline mode and the add shortcut all come from it, so most handlers need loading to
        /// have finished.
        /// </summary>
        private Configuracion config;
        private bool modoPocasRequest = true;
        public override void OnCreate( Bundle savedInstanceState )
            {
            base.OnCreate( savedInstanceState );
            }
        public override View OnCreateView( LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState )
            {
            // Inflated without attaching it to the container. The views inside it are later found
            // through Activity.FindViewById, not through this view.
            return inflater.Inflate( Resource.Layout.fragment_crear_pedido_listar_productos, container, false );
            }
        public override void OnViewCreated( View view, Bundle savedInstanceState )
            {
            // Without arguments nothing is loaded, so adapter, pedido and config stay null. Among
            // the methods below, only existeCeldaExpandida and the search handlers check for that.
            if ( Arguments != null )
                {
                // This is an async void call, so it returns at its first await: the view is on
                // screen before the order arrives and before the handlers are wired.
                cargarDatosPorPedidoAsync();
                }
            }
        /// <summary>
        /// Loads configuration and order, fills the list and wires every handler and header widget.
        /// An exception at any step, including a failed fetch, stops loading there and is shown in
        /// a dialog. The loading dialog is hidden either way.
        /// </summary>
        public async void cargarDatosPorPedidoAsync()
            {
            CargandoDialog cargandoDialog = new CargandoDialog( Activity );
            try
                {
                using ( DataContext db = new DataContext() )
                    {
                    // Only the first configuration row is used. An empty result throws here and is
                    // reported by the catch below.
                    config = db.ConsultarConfiguracion()[0];
                    }

                // A positive idPedido takes precedence over idCliente: the stored order is fetched
                // and the screen works in modification mode. Otherwise a new empty order is built
                // for the client.
                if ( Arguments.GetInt( "idPedido" ) > 0)
                    {
                    ((MainActivity)Activity).mostrarAnularPedido();
                    // existe el primer parametro
                    pedido = await FachadaDataProvider.ObtenerPedido( Arguments.GetInt( "idPedido" ) );
                    esModificaion = true;
                    }
                else
                    {

                    if ( Arguments.GetInt( "idCliente" ) > 0 )
                        {
                        ((MainActivity)Activity).esconderAnularPedido();
                        // existe el segundo parametro
                        int tipoMonedaId = 0;
                        // The new order's currency follows config.TipoCambio. Any other value
                        // leaves tipoMonedaId at 0.
                        if ( config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS )
                            {
                            tipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_PESOS_ID;
                            }
                        else if(config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES)
                            {
                            tipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_DOLARES_ID;
                            }
                        int clienteId = Arguments.GetInt( "idCliente" );
                        string nombreCliente = Arguments.GetString( "nombreCliente" );
                        string documentoCliente = Arguments.GetString( "documentoCliente" );
                        
                        // A fresh order has Id, IdPedido and Numero at zero and an empty product
                        // list. Fecha is today's date as dd-MM-yyyy, and the branch comes from the
                        // session.
                        pedido = new ItemCrearPedido() {
                            Id = 0,
                            Fecha = DateTime.Now.ToString("dd-MM-yyyy"),
                            NombreCliente = nombreCliente,
                            DocumentoCliente = documentoCliente,
                            IdCliente = clienteId,
                            Numero = "0",
                            Productos = new List<ItemProducto>(),
                            SucursalId = SessionManager.getSucursalID(),
                            IdPedido = 0,
                            TipoMonedaId = tipoMonedaId
                        };
                        }
                    }

              
                List<ItemProducto> productosOriginales = pedido.Productos;

                // Each product is wrapped in a DTO that carries the row's UI state. The adapter
                // works on these DTOs from here on.
                List<ProductoPedidoAdapterDTO> cacheProductos = new List<ProductoPedidoAdapterDTO>();
                foreach ( ItemProducto productoEnPedido in productosOriginales )
                    {
                    cacheProductos.Add( new ProductoPedidoAdapterDTO( productoEnPedido ) );
                    }

                listViewProductosPedido = Activity.FindViewById<ListView>( Resource.Id.ListView_fragment_info_crear_pedido );

                adapter = new ProductoPedidoAdapter( Activity, cacheProductos, pedido );
                listViewProductosPedido.Adapter = adapter;

                LayoutInflater inflater = ( LayoutInflater )Context.GetSystemService( Context.LayoutInflaterService );
                
                View viewHeader = inflater.Inflate( Resource.Layout.info_layout_listview_encabezado_crear_pedido, null );
                // The header view takes ListView position 0. The handlers below therefore skip
                // position 0 and index adapter._items with position - 1, so a tap at position 3
                // means adapter._items[2].
                listViewProductosPedido.AddHeaderView( viewHeader );

                // Captured by the long-press handler, which recolors it when selection mode
                // starts.
                LinearLayout linearLayoutContainerHeaderInfoCrearPedido = Activity.FindViewById<LinearLayout>( Resource.Id.LinearLayout_container_header_info_crear_pedido );

                listViewProductosPedido.ItemClick += ( sender, e ) => {
                    if (e.Position > 0)
                    {
                        hideSoftKeyboard();

                        // While a row is open its quantity edit is not yet confirmed, so taps are
                        // handled differently in that case.
                        bool hayCeldaExpandida = existeCeldaExpandida();



                        if (!hayCeldaExpandida)
                            {

                            // No row is open and selection mode is off: all rows are closed, then
                            // the tapped one opens. Stock is fetched only when the product's
                            // ControlStock is above PEDIDO_INV_SIN_CONTROL.
                            if (!modoSeleccion)
                                {
                                foreach ( ProductoPedidoAdapterDTO fila in adapter._items )
                                    {
                                    fila.estaExpandido = false;
                                    }
                                if ( !adapter._items[ e.Position - 1 ].estaExpandido )
                                    {
                                    adapter._items[ e.Position - 1 ].estaExpandido = true;
                                    // Opening a row clears its over-stock mark, so the highlight
                                    // left by a failed save goes away once the row is edited
                                    // again.
                                    adapter._items[ e.Position - 1 ].sobrepasaStock = false;
                                    if ( adapter._items[ e.Position - 1 ].productoPedido.ControlStock > ProductoEnum.PEDIDO_INV_SIN_CONTROL )
                                        {
                                        obtenerStockProducto( e.Position );
                                        }
                                    }
                                }
                            else
                                {
                                // In selection mode a tap toggles the row. When the last selected
                                // row is cleared, selection mode ends, so the mode never stays on
                                // with nothing selected.
                                adapter._items[ e.Position - 1 ].estaSeleccionado = !adapter._items[ e.Position - 1 ].estaSeleccionado;

                                int cantidadSeleccionados = 0;
                                foreach (ProductoPedidoAdapterDTO p in adapter._items)
                                    {
                                    if ( p.estaSeleccionado )
                                        {
                                        cantidadSeleccionados++;
                                        }
                                    }
                                if (cantidadSeleccionados == 0)
                                    {

                                    quitarModoSeleccion();

                                    }
                                }

                            }
                        else
                            {
                            // Another row is open and a closed one was tapped. The open row's
                            // pending quantity is discarded by resetting cantidadSeleccionada to
                            // its confirmed Cantidad, then the tapped row opens. Tapping the open
                            // row itself changes nothing. Stock is fetched here without the
                            // ControlStock check used above.
                            if(!modoSeleccion && !adapter._items[ e.Position - 1 ].estaExpandido)
                                {
                                foreach ( ProductoPedidoAdapterDTO fila in adapter._items )
                                    {
                                    if ( fila.estaExpandido )
                                        {
                                        fila.cantidadSeleccionada = fila.productoPedido.Cantidad;
                                        }
                                    fila.estaExpandido = false;
                                    }

                                adapter._items[ e.Position - 1 ].estaExpandido = true;
                                adapter._items[ e.Position - 1 ].sobrepasaStock = false;
                                obtenerStockProducto( e.Position );
                                }
                            }
                        // Redraws the rows and recomputes the header total, whichever branch ran.
                        actualizarVista();

                    }
                };

                // A long press enters selection mode only when no row is open; with a row open it
                // is ignored. It hides add and done, shows delete, and recolors header and toolbar
                // with the primary color, which quitarModoSeleccion later restores to
                // primaryMedium.
                listViewProductosPedido.ItemLongClick += ( sender, e ) =>{
                    #region longClick

                    if ( e.Position > 0 )
                        {
                        hideSoftKeyboard();

                        bool hayCeldaExpandida = existeCeldaExpandida();


                        if ( !hayCeldaExpandida )
                            {
                            foreach ( ProductoPedidoAdapterDTO fila in adapter._items )
                                {
                                fila.estaExpandido = false;
                                }
                            modoSeleccion = true;
                            // add, done and delete are looked up further down in this method. The
                            // handler reads these fields only when it runs, by which time they are
                            // set.
                            add.Visibility = ViewStates.Gone;
                            done.Visibility = ViewStates.Gone;
                            delete.Visibility = ViewStates.Visible;

                            // Cambio el fondo del header del pedido para marcar el cambio
                            linearLayoutContainerHeaderInfoCrearPedido.SetBackgroundColor( new Android.Graphics.Color( ContextCompat.GetColor( Activity, Resource.Color.primary ) ) );

                            ( ( ToolbarActions )Activity ).cambiarColorToolbar( new Android.Graphics.Color( ContextCompat.GetColor( Activity, Resource.Color.primary ) ) );


                            adapter._items[ e.Position - 1 ].estaSeleccionado = true;
                            actualizarVista();

                            }
                        }

                    #endregion longClick
                };


                TextView textViewFechaInfoCrearPedido = Activity.FindViewById<TextView>( Resource.Id.TextView_fecha_info_crear_pedido );
                TextView textViewClienteInfoCrearPedido = Activity.FindViewById<TextView>( Resource.Id.TextView_info_crear_pedido_cliente );

                textViewTotalInfoCrearPedido = Activity.FindViewById<TextView>( Resource.Id.TextView_total_info_crear_pedido );

                // Shows 0 until actualizarHeader computes the real total at the end of loading.
                textViewTotalInfoCrearPedido.Text = "0";

                textViewFechaInfoCrearPedido.Text = pedido.Fecha;
                textViewClienteInfoCrearPedido.Text = pedido.NombreCliente + " - " + pedido.DocumentoCliente;

                add = Activity.FindViewById<ImageButton>( Resource.Id.imageButtonAdd );
                done = Activity.FindViewById<ImageButton>( Resource.Id.imageButtonDone );
                delete = Activity.FindViewById<ImageButton>( Resource.Id.imageButtonDelete );
                addNote = Activity.FindViewById<ImageButton>( Resource.Id.imageButtonNote );
                addByClient = Activity.FindViewById<ImageButton>( Resource.Id.imageButtonClient );
                send = Activity.FindViewById<ImageButton>( Resource.Id.imageButtonSendPedido );

                add.Click += Add_Click;
                done.Click += Done_Click;
                delete.Click += Delete_Click;

                // Delete becomes visible only through a long press. The note, client and send
                // buttons stay hidden on this screen.
                delete.Visibility = ViewStates.Gone;


                addNote.Visibility = ViewStates.Gone;
                addByClient.Visibility = ViewStates.Gone;
                send.Visibility = ViewStates.Gone;

                textViewTotalInfoCrearPedido = Activity.FindViewById<TextView>( Resource.Id.TextView_total_info_crear_pedido );

                onSpinnerValueChangeActualizarHeader( 0, 0 );

                TextView textViewSimbolInfoCrearPedido = Activity.FindViewById<TextView>( Resource.Id.TextView_simbolo_info_crear_pedido );
                if ( config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS )
                    {
                    textViewSimbolInfoCrearPedido.Text = ConfiguracionEnum.TIPO_MONEDA_DOLARES_SIMBOLO;
                    }
                else if ( config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES )
                    {
                    textViewSimbolInfoCrearPedido.Text = ConfiguracionEnum.TIPO_MONEDA_DOLARES_SIMBOLO;
                    }

                // The spinner must exist before SetSelection. Its ItemSelected handler, registered
                // inside, passes the selected name to cambiarTipoDeCambio, which rewrites
                // pedido.TipoMonedaId.
                tipoCambioSpinner();

                if ( config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS )
                    {
                    // Indexes 0 and 1 follow the item order built in tipoCambioSpinner: pesos
                    // first, dollars second.
                    spinnerTipoCambio.SetSelection(0);
                    }
                else if(config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES)
                    {
                    spinnerTipoCambio.SetSelection(1);
                    }


                // Currency can be chosen only for a new order in online mode. An existing order or
                // offline mode locks the spinner.
                if ( Arguments.GetInt( "idPedido" ) > 0 || config.Modo == ConfiguracionEnum.MODO_OFFLINE)
                    {

                    spinnerTipoCambio.Enabled = false;
                    spinnerTipoCambio.Clickable = false;
                    }
                // Esconde el tipo de moneda y total si esta configurado así.
                if ( config.MostrarPrecios == ConfiguracionEnum.MOSTRAR_PRECIOS_NO )
                    {
                    Activity.FindViewById<LinearLayout>( Resource.Id.linearLayout_tipo_cambio_header_info_crear_pedido ).Visibility = ViewStates.Gone;
                    }


                // Sets the symbol and TipoMonedaId from the order's own currency id, after the
                // spinner setup above.
                cambiarTipoDeCambio( pedido.TipoMonedaId );

                // actualizarHeader uses these two views and the spinner, so it can run only after
                // all three are found.
                labeltotal = Activity.FindViewById<TextView>( Resource.Id.label_total_info_crear_pedido );
                textViewTotalInfoCrearPedidoSimbolo = Activity.FindViewById<TextView>( Resource.Id.TextView_simbolo_info_crear_pedido );

                actualizarHeader();

                if ( this.esModificaion )
                    {
                    TextView textView = Activity.FindViewById<TextView>( Resource.Id.label_crear_pedido_cliente_detalle_pedido );
                    textView.Text = "Modificar Pedido";
                    }

                }
            catch ( Exception e )
                {
                // Only the message is shown. Loading stops at the failing step, so later widgets
                // and handlers stay unset.
                new SimpleDialog( Activity, e.Message );
                }
            cargandoDialog.ocultar();


            }


        /// <summary>
        /// Routes results by request code to the product wizard handler or the notes handler. Any
        /// other code, including the client screen's, is ignored.
        /// </summary>
        public void activityResult( Intent data, int activityCode )
            {
            if ( activityCode == WizardActivity.ACTIVITY_CODE )
                {
                activityResultWizardActivity( data );
                }
            else if ( activityCode == ObservacionesActivity.ACTIVITY_CODE )
                {
                activityResultObservacionesActivity( data );
                }

            }

        /// <summary>
        /// Adds the products picked in the wizard, which arrive as a JSON list under "resultado".
        /// </summary>
        public async void activityResultWizardActivity( Intent data )
            {
            CargandoDialog cargandoDialog = new CargandoDialog( Activity );
            try
                {
                String json = data.GetStringExtra( "resultado" );

                List<ItemProducto> items = JsonConvert.DeserializeObject<List<ItemProducto>>( json );

                // Agrego este if de los productos nuevos modo parcial
                if ( config.Modo == ConfiguracionEnum.MODO_ONLINE 
                    && config.TipoModoOnline == ConfiguracionEnum.TIPO_MODO_ONLINE_PARCIAL )
                    {
                    List<int> idProductos = new List<int>();
                    foreach(ItemProducto p in items)
                        {
                        idProductos.Add(p.IdProducto);
                        }

                    if(pedido.IdPedido == 0)
                        {
                        pedido.TipoMonedaId = ConfiguracionEnum.obtenerTipoMonedaIdFromNombre( spinnerTipoCambio.SelectedItem.ToString() );
                        }

                    items = await FachadaDataProvider.ObtenerProductosEspecificos(pedido.TipoMonedaId, SessionManager.getSucursalID(), pedido.IdPedido, idProductos);
          
                    }
                

                // A product already in the list, matched by IdProducto, is not added again; it
                // only raises one warning after the loop. For example, picking ids 4 and 7 when 4
                // is present adds 7 and warns once.
                bool avisoProductoRepetido = false;
                foreach ( ItemProducto productoPedido in items )
                    {
                    bool existeEnLaLista = false;
                    foreach ( ProductoPedidoAdapterDTO p in adapter._items )
                        {
                        if ( p.productoPedido.IdProducto == productoPedido.IdProducto )
                            {
                            existeEnLaLista = true;
                            }
                        }
                    if ( !existeEnLaLista )
                        {
                        //adquirir nuevo stock
                        obtenerStockProducto( productoPedido );
                        adapter._items.Add( new ProductoPedidoAdapterDTO( productoPedido ) );
                        }
                    else
                        {
                        avisoProductoRepetido = true;
                        }
                    }

                actualizarVista();
                if ( avisoProductoRepetido )
                    {
                    new SimpleDialog( Activity, "Algunos productos ya estan en lista." );
                    }
                }
            catch ( Exception e )
                {
                new SimpleDialog( Activity, e.Message );
                }
            cargandoDialog.ocultar();
            }

        /// <summary>
        /// Stores the product's stock for this order and branch, then redraws. A failure only shows
        /// a dialog and leaves Stock as it was.
        /// </summary>
        public async void obtenerStockProducto( ItemProducto p)
            {
            try
                {
                p.Stock = await FachadaDataProvider.obtenerStockProducto( p.IdProducto, pedido.IdPedido, SessionManager.getSucursalID() );
                actualizarVista();
                }
            catch ( Exception e )
                {
                new SimpleDialog( Activity, e.Message );
                }
            }

        /// <summary>
        /// Copies notes and delivery date onto the order. They are only stored here; guardar sends
        /// the order that carries them.
        /// </summary>
        public void activityResultObservacionesActivity( Intent data )
            {
            pedido.Observacion = data.GetStringExtra( ObservacionesActivity.VALOR_CAMPO_OBSERVACIONES );

            pedido.FechaEntrega = data.GetStringExtra( ObservacionesActivity.VALOR_CAMPO_FECHA_ENTREGA );
            }

        /// <summary>
        /// Filters through the adapter's filter, as submit does. The null check covers a search
        /// that arrives before loading has created the adapter.
        /// </summary>
        public void onSearchViewTextChange( string texto )
            {
            if ( adapter != null )
                {
                adapter.Filter.InvokeFilter( texto );
                }
            }

        public void onSearchViewSubmit( string texto )
            {
            if ( adapter != null )
                {
                adapter.Filter.InvokeFilter( texto );
                }
            }
        public bool isModoSeleccion()
            {
            return this.modoSeleccion;
            }

        /// <summary>
        /// Clears every row's selection, restores add and done, hides delete, and returns header
        /// and toolbar to primaryMedium, undoing what the long press set.
        /// </summary>
        public void quitarModoSeleccion()
            {
            foreach ( ProductoPedidoAdapterDTO p in adapter._items )
                {
                p.estaSeleccionado = false;
                }
            this.modoSeleccion = false;
            add.Visibility = ViewStates.Visible;
            delete.Visibility = ViewStates.Gone;
            done.Visibility = ViewStates.Visible;

            Activity.FindViewById<LinearLayout>( Resource.Id.LinearLayout_container_header_info_crear_pedido ).SetBackgroundColor( new Android.Graphics.Color( ContextCompat.GetColor( Activity, Resource.Color.primaryMedium ) ) );

            ( ( ToolbarActions )Activity ).cambiarColorToolbar( new Android.Graphics.Color( ContextCompat.GetColor( Activity, Resource.Color.primaryMedium ) ) );

            actualizarVista();
            }

        /// <summary>
        /// The header total is computed as actualizarHeader does, with the row whose picker changed
        /// counting its new value; that row keeps its confirmed Cantidad afterwards. The call made
        /// while loading names no row and changes nothing.
        /// </summary>
        public void onSpinnerValueChangeActualizarHeader( float newValue, long numeroProducto )
            {
            // Rows are matched on productoPedido.Numero, and only the first match is used.
            ProductoPedidoAdapterDTO fila = adapter._items.Find( p => p.productoPedido.Numero == numeroProducto );
            if ( fila == null )
                {
                return;
                }
            ItemProducto producto = fila.productoPedido;
            // For example, a confirmed Cantidad of 2 at price 10 with the picker moved to 5 makes
            // this row count 50 in the total. Cantidad is then put back to 2.
            float cantidadConfirmada = producto.Cantidad;
            producto.Cantidad = newValue;
            actualizarHeader();
            producto.Cantidad = cantidadConfirmada;
            }

        /// <summary>
        /// posicion is a ListView position, so the header offset applies: position 3 updates
        /// adapter._items[2]. The loading dialog covers the request and is hidden on success or
        /// failure.
        /// </summary>
        public async void obtenerStockProducto( int posicion )
            {

            CargandoDialog dialog = new CargandoDialog( Activity );
            try
                {
                int nuevoStock = await FachadaDataProvider.obtenerStockProducto( adapter._items[posicion-1].productoPedido.IdProducto, pedido.IdPedido, SessionManager.getSucursalID() );
                adapter._items[ posicion - 1].productoPedido.Stock = nuevoStock;
                actualizarVista();
                }
            catch ( Exception e )
                {
                new SimpleDialog( Activity, e.Message );
                }
            dialog.ocultar();
            }


        /// <summary>
        /// True as soon as one row is open; false when none is or when the adapter does not exist
        /// yet. Save, send and annul refuse to run while it is true.
        /// </summary>
        public bool existeCeldaExpandida()
            {
            if ( adapter != null )
                {
                foreach ( ProductoPedidoAdapterDTO producto in adapter._items )
                    {
                    if ( producto.estaExpandido == true )
                        {
                        return true;
                        }
                    }
                }
            return false;
            }

        /// <summary>
        /// Name of the first row with that product id. Used to list over-stock products by name in
        /// error messages.
        /// </summary>
        private String obtenerNombreProductoPorIdProducto( int idProducto )
            {
            foreach ( ProductoPedidoAdapterDTO productoAdapter in this.adapter._items )
                {
                if ( productoAdapter.productoPedido.IdProducto == idProducto )
                    {
                    return productoAdapter.productoPedido.Nombre;
                    }
                }
            return "";
            }

        /// <summary>
        /// Offers exactly two items, pesos then dollars, and cargarDatosPorPedidoAsync relies on
        /// this order for SetSelection. Each call adds another ItemSelected handler; it is called
        /// once, during loading.
        /// </summary>
        public void tipoCambioSpinner()
            {
            String[] items = new String[] { ConfiguracionEnum.TIPO_CAMBIO_PESOS, ConfiguracionEnum.TIPO_CAMBIO_DOLARES };
            spinnerTipoCambio = Activity.FindViewById<Spinner>( Resource.Id.spinner_tipo_cambio_header_info_crear_pedido );
            spinnerTipoCambio.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>( spinnerTipoCambioClick );
            var adapterT = new ArrayAdapter( Activity, Android.Resource.Layout.SimpleSpinnerItem, items );
            spinnerTipoCambio.Adapter = adapterT;

            }

        /// <summary>
        /// Reads the name shown at the selected position and applies it as the order's currency.
        /// </summary>
        private void spinnerTipoCambioClick( object sender, AdapterView.ItemSelectedEventArgs e )
            {
            var spinner = ( Spinner )sender;
            String param = (String)spinner.GetItemAtPosition( e.Position );
            cambiarTipoDeCambio( param );
            }

        /// <summary>
        /// Any name other than the pesos one shows the dollar symbol, and TipoMonedaId is derived
        /// from the name. It awaits nothing, so it runs to completion synchronously.
        /// </summary>
        private async void cambiarTipoDeCambio( String param )
            {

            TextView textViewSimbolInfoCrearPedido = Activity.FindViewById<TextView>( Resource.Id.TextView_simbolo_info_crear_pedido );
            if ( param == ConfiguracionEnum.TIPO_CAMBIO_PESOS )
                {
                textViewSimbolInfoCrearPedido.Text = ConfiguracionEnum.TIPO_MONEDA_PESOS_SIMBOLO;

                }
            else
                {
                textViewSimbolInfoCrearPedido.Text = ConfiguracionEnum.TIPO_MONEDA_DOLARES_SIMBOLO;
                }

            pedido.TipoMonedaId = ConfiguracionEnum.obtenerTipoMonedaIdFromNombre( param );
            }

        /// <summary>
        /// Same as the name overload but keyed by currency id. Any id other than the pesos id shows
        /// the dollar symbol.
        /// </summary>
        private async void cambiarTipoDeCambio( int param )
            {

            TextView textViewSimbolInfoCrearPedido = Activity.FindViewById<TextView>( Resource.Id.TextView_simbolo_info_crear_pedido );
            if ( param == ConfiguracionEnum.TIPO_MONEDA_PESOS_ID )
                {
                textViewSimbolInfoCrearPedido.Text = ConfiguracionEnum.TIPO_MONEDA_PESOS_SIMBOLO;

                }
            else
                {
                textViewSimbolInfoCrearPedido.Text = ConfiguracionEnum.TIPO_MONEDA_DOLARES_SIMBOLO;
                }

            pedido.TipoMonedaId = param;
            }



        /// <summary>
        /// Redraws the rows first and then the header total, so both reflect the same data.
        /// </summary>
        public void actualizarVista()
            {
            adapter.NotifyDataSetChanged();

            actualizarHeader();
            }
        public void actualizarHeader()
            {
            // The header shows a currency picker while a new order is empty and a total once the
            // order has products. A modified order that becomes empty keeps whatever was shown.
            if ( adapter._items.Count == 0)
                {
                if(esModificaion == false)
                    {
                    textViewTotalInfoCrearPedidoSimbolo.Visibility = ViewStates.Gone;
                    textViewTotalInfoCrearPedido.Visibility = ViewStates.Gone;
                    labeltotal.Text = "Moneda: ";
                    spinnerTipoCambio.Visibility = ViewStates.Visible;
                    }
                }
            else
                {
                textViewTotalInfoCrearPedidoSimbolo.Visibility = ViewStates.Visible;
                textViewTotalInfoCrearPedido.Visibility = ViewStates.Visible;
                labeltotal.Text = "Total: ";
                spinnerTipoCambio.Visibility = ViewStates.Gone;
                }

            // The total uses each row's confirmed Cantidad, not the picker's cantidadSeleccionada.
            // For an unsaved order with prices hidden, the configured currency picks the price;
            // otherwise the order's TipoMonedaId does. Any id other than the pesos one uses dollar
            // prices. For example, rows of 2 × 10 and 3 × 5 in pesos give 35.
            float sumaTotal = 0;
            foreach ( ProductoPedidoAdapterDTO producto in adapter._items )
                {
                if(pedido.Id == 0)
                    {
                    if ( config.MostrarPrecios == ConfiguracionEnum.MOSTRAR_PRECIOS_NO )
                        {
                        if ( config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS )
                            {
                    sumaTotal += producto.productoPedido.Cantidad * producto.productoPedido.PrecioUnitarioPesos;
                            }
                        else
                            {
                    sumaTotal += producto.productoPedido.Cantidad * producto.productoPedido.PrecioUnitarioDolares;
                            }
                        }
                    else
                        {
                        if ( pedido.TipoMonedaId == ConfiguracionEnum.TIPO_MONEDA_PESOS_ID )
                            {
                    sumaTotal += producto.productoPedido.Cantidad * producto.productoPedido.PrecioUnitarioPesos;
                            }
                        else
                            {
                    sumaTotal += producto.productoPedido.Cantidad * producto.productoPedido.PrecioUnitarioDolares;
                            }
                        }
                    }
                else if(pedido.TipoMonedaId == ConfiguracionEnum.TIPO_MONEDA_PESOS_ID ) 
                    {
                    sumaTotal += producto.productoPedido.Cantidad * producto.productoPedido.PrecioUnitarioPesos;
                    }
                else
                    {
                    sumaTotal += producto.productoPedido.Cantidad * producto.productoPedido.PrecioUnitarioDolares;
                    }
                }

            // The "n" format groups digits and uses the current culture's default decimals; for
            // example, 1234.5 shows as 1,234.50 under an English culture.
            textViewTotalInfoCrearPedido.Text = String.Format("{0:n}", sumaTotal);
            }



        public bool isItemExpandido()
            {

            return existeCeldaExpandida();
            }

        /// <summary>
        /// Closes every open row and discards unconfirmed picker values by resetting
        /// cantidadSeleccionada to the confirmed Cantidad.
        /// </summary>
        public void cerrarItems()
            {

            foreach ( ProductoPedidoAdapterDTO p in adapter._items )
                {
                p.cantidadSeleccionada = p.productoPedido.Cantidad;
                p.estaExpandido = false;
                }

            actualizarVista();
            }

        /// <summary>
        /// Opens the notes screen with the current values. activityResult routes its request code
        /// to activityResultObservacionesActivity.
        /// </summary>
        public void AgregarObservacion()
            {

            Intent intent = new Intent( Activity, typeof( ObservacionesActivity ) );
            intent.PutExtra( ObservacionesActivity.VALOR_CAMPO_OBSERVACIONES, pedido.Observacion );
            intent.PutExtra( ObservacionesActivity.VALOR_CAMPO_FECHA_ENTREGA, pedido.FechaEntrega );
            Activity.StartActivityForResult( intent, ObservacionesActivity.ACTIVITY_CODE );
            }

        /// <summary>
        /// activityResult has no branch for ClienteActivity.ACTIVITY_CODE, so a result from this
        /// screen is not handled here.
        /// </summary>
        public void VerDatosCliente()
            {
            Intent intent = new Intent( Activity, typeof( ClienteActivity ) );
            intent.PutExtra( "idCliente", pedido.IdCliente );
            Activity.StartActivityForResult( intent, ClienteActivity.ACTIVITY_CODE );
            }

        public void Delete_Click( object sender, EventArgs e )
            {
            Borrar();
            }
        /// <summary>
        /// With selection mode on, removes the selected rows; otherwise annuls the whole order. The
        /// delete button is visible only in selection mode, so the annul branch runs only when
        /// Borrar is called directly.
        /// </summary>
        public async void Borrar()
            {
            if ( modoSeleccion )
                {
                // Walks backwards so RemoveAt does not shift rows not yet visited. With rows 1 and
                // 2 of four selected, index 2 is removed first, then 1.
                for ( int i = adapter._items.Count - 1; i >= 0; i-- )
                    {
                    if ( adapter._items[ i ].estaSeleccionado == true )
                        {
                        adapter._items.RemoveAt( i );
                        }
                    }
                // The same rows are removed from _originalData when it exists, so both of the
                // adapter's lists lose them.
                if ( adapter._originalData != null )
                    {
                    for ( int i = adapter._originalData.Count - 1; i >= 0; i-- )
                        {
                        if ( adapter._originalData[ i ].estaSeleccionado == true )
                            {
                            adapter._originalData.RemoveAt( i );
                            }
                        }

                    }

                quitarModoSeleccion();



                }
            else
                {
                // Annulling saves the order first, so an open row with an unconfirmed quantity
                // blocks it, as it blocks saving and sending.
                if ( existeCeldaExpandida() == false )
                    {
                    //se asegura de guardar antes de enviar a la lista
                    bool anulado = await anular();
                    if(anulado == true)
                        {
                        ((NavegadorFragmentInterface)this.Activity).retroceder(UltimosPedidosFagment.NOMBRE_FRAGMENT, true);
                        }
                    }
                else
                    {
                    new SimpleDialog( Activity, "Termine de editar los productos antes de anular el pedido." );
                    }
                }
            }
        /// <summary>
        /// Saves, then returns to the recent orders list only when guardar reports success. guardar
        /// shows its own errors.
        /// </summary>
        public async void Done_Click( object sender, EventArgs e )
            {
            //********************** chequeo de cantidades e items repetidos esta en la función (guardar)
            if ( existeCeldaExpandida() == false )
                {
                //se asegura de guardar antes de enviar a la lista
                bool guardado = await guardar();
                if ( guardado == true )
                    {
                    ((NavegadorFragmentInterface)this.Activity).retroceder(UltimosPedidosFagment.NOMBRE_FRAGMENT, true );
                    }
                }
            else
                {
                new SimpleDialog( Activity, "Termine de editar los productos antes de guardar el pedido." );
                }
            }

        /// <summary>
        /// The add button opens the wizard at the entry point set by config.TipoAtajo; any other
        /// value does nothing. The latest-products entry is never chosen from here.
        /// </summary>
        public void Add_Click( object sender, EventArgs e )
            {
            if(config.TipoAtajo == ConfiguracionEnum.TIPO_ATAJO_DESDE_MARCA )
                {
                AgregarProductoDesdeMarca();
                }
            else if(config.TipoAtajo == ConfiguracionEnum.TIPO_ATAJO_DESDE_CATEGORIA )
                {
                AgregarProductoDesdeCategoria();
                }
            else if( config.TipoAtajo == ConfiguracionEnum.TIPO_ATAJO_BUSQUEDA )
                {
                AgregarProductoDesdeLista();
                }
            }


        /// <summary>
        /// Saves and marks the order as sent, and navigates back only when both steps succeed.
        /// </summary>
        public async void EnviarPedido()
            {
            //********************** chequeo de cantidades e items repetidos esta en la función (guardar)
            if ( existeCeldaExpandida() == false )
                {
                //se asegura de guardar antes de enviar a la lista
                bool enviado = await enviar();
                if ( enviado == true )
                    {
                    ((NavegadorFragmentInterface)this.Activity).retroceder(UltimosPedidosFagment.NOMBRE_FRAGMENT, true);
                    }
                }
            else
                {
                new SimpleDialog( Activity, "Termine de editar los productos antes de enviar el pedido." );
                }
            }

        public void AgregarProductoDesdeUltimosProductos()
            {
            AgregarProducto( ConfiguracionEnum.AGREGAR_DESDE_ULTIMOS_PRODUCTOS );

            }
        public void AgregarProductoDesdeMarca()
            {
            AgregarProducto( ConfiguracionEnum.AGREGAR_DESDE_MARCAS );
            }

        public void AgregarProductoDesdeCategoria()
            {
            AgregarProducto( ConfiguracionEnum.AGREGAR_DESDE_CATEGORIAS );
            }
        public void AgregarProductoDesdeLista()
            {
            AgregarProducto( ConfiguracionEnum.AGREGAR_DESDE_LISTA );
            }
        /// <summary>
        /// Starts the wizard with the action and the context it needs. The result comes back under
        /// WizardActivity.ACTIVITY_CODE, which activityResult routes to
        /// activityResultWizardActivity.
        /// </summary>
        public void AgregarProducto( int accion )
            {
            Intent intent = new Intent( Activity, typeof( WizardActivity ) );
            intent.PutExtra( WizardActivity.ACCION_AGREGAR_PRODUCTO, accion );
            if ( accion != ConfiguracionEnum.AGREGAR_DESDE_MARCAS && accion != ConfiguracionEnum.AGREGAR_DESDE_CATEGORIAS )
                {
                // Only the latest-products action carries the client id, passed as a string.
                if ( accion == ConfiguracionEnum.AGREGAR_DESDE_ULTIMOS_PRODUCTOS )
                    {
                    intent.PutExtra( WizardActivity.ACCION_SELECCIONAR_POR_CLIENTE, pedido.IdCliente.ToString() );
                    }


                }

            // A new order sends the order's TipoMonedaId, which the spinner keeps current, when
            // prices are shown, and the configured currency when prices are hidden. A saved order
            // always sends its own TipoMonedaId.
            if ( pedido.IdPedido == 0 )
                {
                if(config.MostrarPrecios == ConfiguracionEnum.MOSTRAR_PRECIOS_SI )
                    {
                    intent.PutExtra( WizardActivity.ID_MONEDA_PARAM, pedido.TipoMonedaId.ToString() );
                    }
                else
                    {
                    if(config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS)
                        {
                        intent.PutExtra( WizardActivity.ID_MONEDA_PARAM, ConfiguracionEnum.TIPO_MONEDA_PESOS_ID.ToString() );
                        }
                    else if(config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES )
                        {
                        intent.PutExtra( WizardActivity.ID_MONEDA_PARAM, ConfiguracionEnum.TIPO_MONEDA_DOLARES_ID.ToString() );
                        }
                    }
                }
            else
                {
                intent.PutExtra( WizardActivity.ID_MONEDA_PARAM, pedido.TipoMonedaId.ToString() );
                }
            // The wizard receives these counts and ids as strings, as it does the currency ids.
            intent.PutExtra( WizardActivity.CANT_PRODUCTOS_AGREGADOS, adapter._items.Count.ToString() );
            intent.PutExtra( WizardActivity.ID_PEDIDO_PARAM, pedido.IdPedido.ToString() );
            intent.PutExtra( WizardActivity.ID_SUCURSAL_PARAM, pedido.SucursalId.ToString() );

            Activity.StartActivityForResult( intent, WizardActivity.ACTIVITY_CODE );
            }
        public void hideSoftKeyboard()
            {

            try
                {
                InputMethodManager inputMethodManager = ( InputMethodManager )Context.GetSystemService( Context.InputMethodService );
                // Activity.CurrentFocus is null when no view has focus. That failure, like any
                // other here, is swallowed and the keyboard is left as it is.
                inputMethodManager.HideSoftInputFromWindow( Activity.CurrentFocus.WindowToken, HideSoftInputFlags.None );
                }
            catch ( Exception )
                {
                //no hay ningún editText abierto en teclado
                }
            }

        /*Actualiza en backend el pedido, devuleve isSucessful del response del servidor*/
        private async System.Threading.Tasks.Task<bool> guardar()
            {

            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            try
                {

                // An empty list throws; the catch below turns it into a dialog and a false result.
                if ( this.adapter._items.Count == 0 )
                    {

                    throw new Exception( "El pedido debe contener al menos un producto." );
                    }

                Dictionary<int, float> productosToUpdate = new Dictionary<int, float>();
                foreach ( ProductoPedidoAdapterDTO producto in adapter._items )
                    {
                    // The first row with quantity 0 stops the save with a dialog naming that
                    // product, and nothing is sent.
                    if ( producto.cantidadSeleccionada == 0 )
                        {
                        cargandoDialog.ocultar();
                        new SimpleDialog( Activity, "El producto " + producto.productoPedido.Nombre + " no puede tener cantidad 0." );
                        return false;
                        }
                    // Keyed by product id, so two rows of the same product collapse into one
                    // entry, with the last row's quantity winning. The picker's
                    // cantidadSeleccionada is sent, not Cantidad.
                    productosToUpdate[ producto.productoPedido.IdProducto ] = producto.cantidadSeleccionada;
                    }

                // Newtonsoft writes the dictionary as a JSON object with string keys. For example,
                // product 12 with 2 and product 15 with 3 become {"12":2.0,"15":3.0}.
                pedido.JsonArrayProductos = Newtonsoft.Json.JsonConvert.SerializeObject( productosToUpdate );

            
                // A new order fixes its currency just before sending: the configured currency when
                // offline, otherwise the spinner's current name. A saved order keeps its
                // TipoMonedaId.
                if ( pedido.IdPedido == 0 )
                    {
                    // obtener tipo moneda del spinner pq es un pedido nuevo.
                    if(config.Modo == ConfiguracionEnum.MODO_OFFLINE)
                        {
                        if(config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_PESOS)
                            {
                            pedido.TipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_PESOS_ID;
                            }
                        else if(config.TipoCambio == ConfiguracionEnum.TIPO_CAMBIO_DOLARES )
                            {
                            pedido.TipoMonedaId = ConfiguracionEnum.TIPO_MONEDA_DOLARES_ID;
                            }
                        }
                    else
                        {
                        pedido.TipoMonedaId = ConfiguracionEnum.obtenerTipoMonedaIdFromNombre( spinnerTipoCambio.SelectedItem.ToString() );
                        }
                    

                   
                    }

                int idPedidoFinal = await FachadaDataProvider.EnviarPedido( pedido );

                // The returned id becomes both Id and IdPedido, so enviar, anular and the IdPedido
                // checks elsewhere treat the order as saved. Only a positive id counts as success.
                pedido.Id = idPedidoFinal;
                pedido.IdPedido = idPedidoFinal;
                cargandoDialog.ocultar();
                if ( idPedidoFinal > 0 )
                    {
                    return true;
                    }
                return false;
                }
            catch ( Exception e )
                {
                string mensajeFinal = "";
                // A JSON error message carries a codigo that maps to a user message. If it also
                // lists products, their names are appended and those rows get sobrepasaStock. For
                // example, ids [12, 15] give "<message>: Name12, Name15", with a comma after every
                // name but the last.
                if ( JsonUtils.isJsonString( e.Message ) )
                    {
                    JObject o = JObject.Parse( e.Message );
                    string codigo = ( string )o[ "codigo" ];
                    mensajeFinal = ExceptionEnum.obtenerMensaje(codigo);
                    // HAY PRODUCTOS quE SOBREPASAN EL STOCK.
                    if ( o[ "productos" ] != null )
                        {
                        List<int> productosSobrepasanStockIdList = new List<int>();
                        JArray a = ( JArray )o[ "productos" ];
                        mensajeFinal += ":";
                        int counter = 0;

                        foreach ( int idProductoSobrepasa in a )
                            {
                            mensajeFinal += " " + obtenerNombreProductoPorIdProducto(idProductoSobrepasa);
                            if(counter != a.Count-1)
                                {
                            mensajeFinal +=",";
                                }
                            counter++;

                            foreach(ProductoPedidoAdapterDTO p in this.adapter._items)
                                {
                                if(p.productoPedido.IdProducto == idProductoSobrepasa)
                                    {
                                    p.sobrepasaStock = true;
                                    }
                                }
                            }
                        actualizarVista();

                        }
                    }
                else if ( e is NullReferenceException )
                    {
                    // A null reference shows the whole exception text instead of just its message.
                    mensajeFinal = e.ToString();

                    }
                else
                    {

                    mensajeFinal = e.Message;
                    }

                new SimpleDialog( Activity, mensajeFinal );
                cargandoDialog.ocultar();
                return false;
                }

            }


        private async System.Threading.Tasks.Task<bool> enviar()
            {

            try
                {
                bool enviado = false;
                // Sends only after a successful guardar, using the id guardar assigned. guardar
                // reports its own failures and returns false, so errors reaching the outer catch
                // come mostly from the state change; the inner block rethrows those after hiding
                // its loading dialog.
                bool guardado = await guardar(); //esto actua como defensa ante posibles bugs

                if ( guardado == true )
                    {
                    CargandoDialog cargandoDialog = new CargandoDialog( Activity );
                    try
                        {
                        enviado = await FachadaDataProvider.CambiarEstadoPedidoEnviado( new SimpleIdDTO() { Id = pedido.Id });
                        cargandoDialog.ocultar();
                        }
                    catch ( Exception e )
                        {
                        cargandoDialog.ocultar();
                        throw e;
                        }

                    }

                // True only when the order was both saved and marked as sent.
                return guardado && enviado;
                }
            catch ( Exception e )
                {
                string s = "";
                // Decodes the error the same way guardar does: codigo becomes a message, and
                // listed products are named and marked as over stock.
                if ( JsonUtils.isJsonString( e.Message ) )
                    {
                    JObject o = JObject.Parse( e.Message );
                    string codigo = ( string )o[ "codigo" ];
                    s = ExceptionEnum.obtenerMensaje(codigo);
                    // HAY PRODUCTOS quE SOBREPASAN EL STOCK.
                    if ( o[ "productos" ] != null )
                        {
                        List<int> productosSobrepasanStockIdList = new List<int>();
                        JArray a = ( JArray )o[ "productos" ];
                        s += ":";
                        int counter = 0;

                        foreach ( int idProductoSobrepasa in a )
                            {
                            s += " " + obtenerNombreProductoPorIdProducto( idProductoSobrepasa );
                            if(counter != a.Count-1)
                                {
                                s +=",";
                                }
                            counter++;

                            foreach ( ProductoPedidoAdapterDTO p in this.adapter._items )
                                {
                                if ( p.productoPedido.IdProducto == idProductoSobrepasa )
                                    {
                                    p.sobrepasaStock = true;
                                    }
                                }
                            }
                        actualizarVista();

                        }
                    }
                else
                    {
                    s = e.Message;
                    }

                new SimpleDialog( Activity, s );
                }
            return false;


            }
        private async System.Threading.Tasks.Task<bool> anular()
            {

            try
                {
                bool anulado = false;
                // Saves first, then marks the order annulled by its id. Errors from the state
                // change are shown with their raw message, without the JSON decoding used by
                // guardar and enviar.
                bool guardado = await guardar(); //esto actua como defensa ante posibles bugs

                if ( guardado == true )
                    {
                    anulado = await FachadaDataProvider.CambiarEstadoPedidoAnulado( new SimpleIdDTO() { Id = pedido.Id } );


                    }

                return guardado && anulado;
                }
            catch ( Exception e )
                {
                new SimpleDialog( Activity, e.Message );
                }
            return false;


            }
        public void onDataSetChanged()
            {
            }
        }
    }
