/*
 * Shows a selectable list of products for the wizard and returns the chosen ones to the calling
 * activity. On view creation it reads filter ids from the fragment arguments and loads rows from
 * the data provider facade. The rows are category header rows followed by their products, or a
 * flat product list. Search either re-queries the provider or filters the adapter in memory,
 * depending on the wizard's action. The done button gathers the selected products, checks them
 * against a configured maximum, and finishes the activity with them serialized as JSON.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using EvleZo.cache;
using EvleZo.cache.selecionarproducto;
using EvleZo.models;
using EvleZo.Enum;
using EvleZo.interfaces;
using EvleZo.utils;
using EvleZo.utils.adapters;
using EvleZo.utils.adapters.adaptersDTOs;

namespace EvleZo.fragments
{
    /// <summary>
    /// Implements BuscadorLista so the hosting activity can forward search-view text changes and
    /// submits to buscar.
    /// </summary>
    class ListaProductosFragment : Android.Support.V4.App.Fragment, BuscadorLista
    {
        /// <summary>
        /// Public tag string, readable from outside the class to refer to this fragment.
        /// </summary>
        public static string NOMBRE_FRAGMENT = "ListaProductosFragment";
        private ListView listViewProductos;
        private ProductosAdapter adapter;
        /// <summary>
        /// The id filters stay 0 when not supplied; 0 means "not filtering by this" in the load and
        /// refresh branches.
        /// </summary>
        private int idMarca;
        private int idCliente;
        private int idCategoria;
        private int idMoneda;
        private int idPedido;
        private int idSucursal;
        /// <summary>
        /// Number of products already added before this screen opened; Done_Click adds it to the
        /// new selection when checking the limit.
        /// </summary>
        private int cantProductos;
        private SwipeRefreshLayout refresher;
        private LinearLayout linearLayoutListaProductosVacia;
        /// <summary>
        /// Increasing search counter; buscar compares its own ticket against this to tell whether
        /// it is still the newest search.
        /// </summary>
        private int ultimaBusqueda;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            return inflater.Inflate(Resource.Layout.fragment_lista_productos, container, false);
        }

        /// <summary>
        /// Every filter is reset to 0 before reading arguments, so a recreated view never keeps ids
        /// from a previous run.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            this.idMarca = 0;
            this.idCliente = 0;
            this.idCategoria = 0;
            this.idPedido = 0;
            this.idMoneda = 0;
            this.idSucursal = 0;
            this.cantProductos = 0;

            // With no arguments nothing is loaded, so adapter, list view and done button are never
            // set up.
            if (Arguments != null)
            {
                // Bundle.GetInt returns 0 for a missing key; the > 0 checks also keep any negative
                // value from being taken as a filter.
                if (Arguments.GetInt("idMarca") > 0)
                {
                    this.idMarca = Arguments.GetInt("idMarca");
                }
                if (Arguments.GetInt("idCliente") > 0)
                {
                    this.idCliente = Arguments.GetInt("idCliente");
                }
                if (Arguments.GetInt("idCategoria") > 0)
                {
                    this.idCategoria = Arguments.GetInt("idCategoria");
                }

                // The count, currency, branch and order ids are copied as-is, with no > 0 check,
                // and are passed unchanged to every provider query.
                this.cantProductos = Arguments.GetInt(
                    WizardActivity.CANT_PRODUCTOS_AGREGADOS
                );

                this.idMoneda = Arguments.GetInt(WizardActivity.ID_MONEDA_PARAM);
                this.idSucursal = Arguments.GetInt(WizardActivity.ID_SUCURSAL_PARAM);
                this.idPedido = Arguments.GetInt(WizardActivity.ID_PEDIDO_PARAM);

                // Not awaited, so the refresh handler below is attached before loading completes.
                cargarDatosAsync();
            }

            // The refresher is looked up on the activity's view tree, not on this fragment's view.
            this.refresher = Activity.FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
            refresher.Refresh += async (object c, System.EventArgs e) =>
            {
                refresh();
            };
        }

        /// <summary>
        /// Rebuilds the rows with the same branch rules as cargarDatosAsync, but passes true as the
        /// last argument to the brand and category queries where the first load passes false. It
        /// replaces the adapter's list instead of building a new adapter, so the header view and
        /// click handlers remain.
        /// </summary>
        public async void refresh()
        {
            try
            {
                List<ProductoAdapterDTO> listaProductosAdapter = new List<ProductoAdapterDTO>();
                List<ItemCategoria> listaItemCategoria = new List<ItemCategoria>();
                // Brand and client are independent checks; if both ids are set the client query
                // runs second and its categories replace the brand's.
                if (this.idMarca > 0)
                {
                    listaItemCategoria = await dataprovider.FachadaDataProvider.ObtenerProductosYCategorias(
                        this.idMarca,
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido,
                        true
                    );
                }
                if (this.idCliente > 0)
                {
                    listaItemCategoria = await dataprovider.FachadaDataProvider.ObtenerCategoriasPorCliente(
                        this.idCliente,
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido
                    );
                }

                // Rows are flattened in order: each category row directly followed by its
                // products, e.g. categories A(2 products), B(1) give A, a1, a2, B, b1.
                foreach (ItemCategoria itemCategoria in listaItemCategoria.ToList())
                {
                    listaProductosAdapter.Add(new ProductoAdapterDTO(itemCategoria));
                    foreach (ItemProducto itemProducto in itemCategoria.Productos)
                    {
                        listaProductosAdapter.Add(new ProductoAdapterDTO(itemProducto));
                    }
                }

                // Category products are appended after any brand or client rows, not substituted
                // for them.
                if (this.idCategoria > 0)
                {
                    List<ItemProducto> listaItemProducto = await dataprovider.FachadaDataProvider.ObtenerProductosPorCategoria(
                        this.idCategoria,
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido,
                        true
                    );
                    foreach (ItemProducto itemProducto in listaItemProducto)
                    {
                        listaProductosAdapter.Add(new ProductoAdapterDTO(itemProducto));
                    }
                }

                // Only when no brand, client or category is set are all products loaded, using an
                // empty search text.
                if (this.idCategoria == 0 && this.idMarca == 0 && this.idCliente == 0)
                {
                    List<ItemProducto> listaItemProducto = await dataprovider.FachadaDataProvider.ObtenerProductos(
                        "",
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido
                    );
                    foreach (ItemProducto itemProducto in listaItemProducto)
                    {
                        listaProductosAdapter.Add(new ProductoAdapterDTO(itemProducto));
                    }
                }

                // The list is swapped in whole; the adapter's NotifyDataSetChanged sets the
                // empty-list panel through the activity. The search source is dropped, so done
                // and the next search read the reloaded rows.
                adapter._items = listaProductosAdapter;
                adapter._originalData = null;
                adapter.NotifyDataSetChanged();
            }
            catch (System.Exception ex)
            {
                new SimpleDialog(Activity, ex.Message);
            }
            // Runs after both success and failure, so the pull-to-refresh spinner always stops.
            refresher.Refreshing = false;
        }

        /// <summary>
        /// Builds plain ItemProducto values from the selected rows with Cantidad 0, then enforces
        /// the configured product limit before returning them.
        /// </summary>
        private void Done_Click(object sender, System.EventArgs e)
        {
            List<ItemProducto> listaSeleccionadosResultado = new List<ItemProducto>();
            // When _originalData is set (the search source cleared in refresh), selections are
            // read from it, so selected rows hidden by the current filter still count.
            if (adapter._originalData != null)
            {
                foreach (ProductoAdapterDTO productoAdapterDTO in adapter._originalData)
                {
                    if (productoAdapterDTO.estaSeleccionado)
                    {
                        ItemProductoAdapterDTO itemProducto = null;
                        if (productoAdapterDTO.elemento is ItemProductoAdapterDTO)
                        {
                            itemProducto = (ItemProductoAdapterDTO)productoAdapterDTO.elemento;
                        }
                        if (itemProducto != null)
                        {
                            listaSeleccionadosResultado.Add(new ItemProducto()
                            {
                                IdProducto = itemProducto.Id,
                                Nombre = itemProducto.Nombre,
                                Numero = itemProducto.Numero,
                                Cantidad = 0,
                                Stock = itemProducto.Stock,
                                ControlStock = itemProducto.ContolarStock,
                                PrecioUnitario = itemProducto.PrecionUnitario,
                                PrecioUnitarioPesos = itemProducto.PrecioUnitarioPesos,
                                PrecioUnitarioDolares = itemProducto.PrecioUnitarioDolares
                            });
                        }
                    }
                }
            }
            else
            {
                // Without a search source, the visible rows in _items are the full list.
                foreach (ProductoAdapterDTO productoAdapterDTO in adapter._items)
                {
                    if (productoAdapterDTO.estaSeleccionado)
                    {
                        ItemProductoAdapterDTO itemProducto = null;
                        if (productoAdapterDTO.elemento is ItemProductoAdapterDTO)
                        {
                            itemProducto = (ItemProductoAdapterDTO)productoAdapterDTO.elemento;
                        }
                        if (itemProducto != null)
                        {
                            listaSeleccionadosResultado.Add(new ItemProducto()
                            {
                                IdProducto = itemProducto.Id,
                                Nombre = itemProducto.Nombre,
                                Numero = itemProducto.Numero,
                                Cantidad = 0,
                                Stock = itemProducto.Stock,
                                ControlStock = itemProducto.ContolarStock,
                                PrecioUnitario = itemProducto.PrecionUnitario,
                                PrecioUnitarioPesos = itemProducto.PrecioUnitarioPesos,
                                PrecioUnitarioDolares = itemProducto.PrecioUnitarioDolares
                            });
                        }
                    }
                }
            }

            database.DataContext dataContext = new database.DataContext();
            List<Configuracion> configuraciones = dataContext.ConsultarConfiguracion();
            // Only the first configuration row is consulted. Example: 8 already added, 3 selected,
            // limit 10 gives 11 > 10, so the dialog shows and the activity stays open; 2 selected
            // gives 10 and passes.
            if (listaSeleccionadosResultado.Count + this.cantProductos > configuraciones[0].CantidadProductos)
            {
                SimpleDialog sd = new SimpleDialog(Activity, "La cantidad de productos supera el limite permitido.");
                return;
            }

            Intent resultIntent = new Intent(Activity, typeof(MainActivity));
            // The selection travels to the caller as a JSON string under "resultado" in the Ok
            // result.
            resultIntent.PutExtra("resultado", Newtonsoft.Json.JsonConvert.SerializeObject(listaSeleccionadosResultado));
            Activity.SetResult(Android.App.Result.Ok, resultIntent);
            Activity.Finish();
        }

        /// <summary>
        /// First load: fetches rows, creates the adapter, adds the list header, and wires row
        /// clicks and the done button. The loading dialog is hidden after both success and failure.
        /// </summary>
        public async void cargarDatosAsync()
        {
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            try
            {
                this.linearLayoutListaProductosVacia = Activity.FindViewById<LinearLayout>(
                    Resource.Id.linearLayoutListaProductosVacia
                );

                List<ProductoAdapterDTO> listaProductosAdapter = new List<ProductoAdapterDTO>();
                List<ItemCategoria> listaItemCategoria = new List<ItemCategoria>();
                // Same branch order as refresh: brand, then client overriding it, then category
                // appended, then all products when no filter is set.
                if (this.idMarca > 0)
                {
                    listaItemCategoria = await dataprovider.FachadaDataProvider.ObtenerProductosYCategorias(
                        this.idMarca,
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido,
                        false
                    );
                }

                if (this.idCliente > 0)
                {
                    listaItemCategoria = await dataprovider.FachadaDataProvider.ObtenerCategoriasPorCliente(
                        this.idCliente,
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido
                    );
                }

                foreach (ItemCategoria itemCategoria in listaItemCategoria)
                {
                    listaProductosAdapter.Add(new ProductoAdapterDTO(itemCategoria));
                    foreach (ItemProducto itemProducto in itemCategoria.Productos)
                    {
                        listaProductosAdapter.Add(new ProductoAdapterDTO(itemProducto));
                    }
                }

                if (this.idCategoria > 0)
                {
                    List<ItemProducto> listaItemProducto = await dataprovider.FachadaDataProvider.ObtenerProductosPorCategoria(
                        this.idCategoria,
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido,
                        false
                    );
                    foreach (ItemProducto itemProducto in listaItemProducto)
                    {
                        listaProductosAdapter.Add(new ProductoAdapterDTO(itemProducto));
                    }
                }

                if (this.idCategoria == 0 && this.idMarca == 0 && this.idCliente == 0)
                {
                    List<ItemProducto> listaItemProducto = await dataprovider.FachadaDataProvider.ObtenerProductos(
                        "",
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido
                    );
                    foreach (ItemProducto itemProducto in listaItemProducto)
                    {
                        listaProductosAdapter.Add(new ProductoAdapterDTO(itemProducto));
                    }
                }

                // A new adapter is created here; refresh and buscar later change this same
                // adapter's _items.
                this.listViewProductos = Activity.FindViewById<ListView>(Resource.Id.rvMarcas);
                adapter = new ProductosAdapter(Activity, listaProductosAdapter, idMoneda);
                this.listViewProductos.Adapter = adapter;

                LayoutInflater linf = (LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService);
                var headerView = linf.Inflate(Resource.Layout.fragment_productos_header, null);
                // The header occupies list position 0, so every data row's list position is one
                // more than its index in _items.
                listViewProductos.AddHeaderView(headerView);

                this.listViewProductos.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
                {
                    // Clicks on the header are ignored; a tap at position 3 toggles _items[2].
                    // Category rows can be toggled too, but Done_Click keeps only rows holding an
                    // ItemProductoAdapterDTO.
                    if (e.Position > 0)
                    {
                        adapter._items[e.Position - 1].estaSeleccionado = !(adapter._items[e.Position - 1].estaSeleccionado);
                        adapter.NotifyDataSetChanged();
                    }
                };

                ImageButton buttonDone = Activity.FindViewById<ImageButton>(Resource.Id.btn_done);
                buttonDone.Click += Done_Click;
                // Sets the empty-list panel once for the initial rows.
                onDataSetChanged();
            }
            catch (System.Exception ex)
            {
                new SimpleDialog(Activity, ex.Message);
            }
            // Runs after both success and failure, so the loading dialog is hidden either way.
            cargandoDialog.ocultar();
        }

        public void onSearchViewTextChange(string texto)
        {
            buscar(texto);
        }

        public void onSearchViewSubmit(string texto)
        {
            buscar(texto);
        }

        /// <summary>
        /// Both search callbacks land here, each keystroke included, and each call shows its own
        /// loading dialog.
        /// </summary>
        public async void buscar(string texto)
        {
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            try
            {
                // For AGREGAR_DESDE_LISTA each search queries the provider for matching products;
                // any other action filters the rows already loaded.
                if (((WizardActivity)Activity).accion == ConfiguracionEnum.AGREGAR_DESDE_LISTA) { 
                    List<ProductoAdapterDTO> listaProductosAdapter = new List<ProductoAdapterDTO>();
                    List<ItemProducto> listaItemProducto = new List<ItemProducto>();
                    // The ticket is taken before the await; a search started later raises
                    // ultimaBusqueda, so this one's results are dropped.
                    int busqueda = ++ultimaBusqueda;

                    listaItemProducto = await dataprovider.FachadaDataProvider.ObtenerProductos(
                        texto,
                        this.idMoneda,
                        this.idSucursal,
                        this.idPedido
                    );

                    foreach (ItemProducto itemProducto in listaItemProducto)
                    {
                        listaProductosAdapter.Add(new ProductoAdapterDTO(itemProducto));
                    }

                    // The existing list is cleared and refilled in place, so any category headers
                    // from the first load are dropped for the search results. Only the latest
                    // search does so; an older one that finishes after it is dropped.
                    if (busqueda == ultimaBusqueda)
                    {
                        adapter._items.Clear();
                        adapter._items.AddRange(listaProductosAdapter);
                        adapter.NotifyDataSetChanged();
                    }
                }
                else
                {
                    // The adapter is null until the first load has built it, so text typed before
                    // then is ignored.
                    if (adapter != null)
                    {
                        adapter.Filter.InvokeFilter(texto);
                    }
                }
            }
            catch (System.Exception ex)
            {
                new SimpleDialog(Activity, ex.Message);
            }
            cargandoDialog.ocultar();
        }

        /// <summary>
        /// Hides the empty-list panel when there is at least one row, including a category row, and
        /// shows it when there are none.
        /// </summary>
        public void onDataSetChanged()
        {
            if (adapter._items.Count > 0)
            {
                this.linearLayoutListaProductosVacia.Visibility = ViewStates.Gone;
            }
            else {
                this.linearLayoutListaProductosVacia.Visibility = ViewStates.Visible;
            }
        }
    }
}
