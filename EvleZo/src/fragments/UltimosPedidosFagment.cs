/*
 * Shows the user's recent orders in a list with a header row, an empty-state panel,
 * pull-to-refresh and text filtering. On view creation it fetches orders through
 * FachadaDataProvider, puts dated orders newest first with undated ones after, builds the adapter
 * and hooks the add button; refresh later swaps the adapter's items. Tapping an order opens its
 * detail fragment unless the app is offline and the order is not a draft. Most members read
 * adapter, so it must be built first; the search methods skip work while it is null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using EvleZo.cache.ultimospedidos;
using EvleZo.dataprovider;
using EvleZo.Enum;
using EvleZo.interfaces;
using EvleZo.utils;
using EvleZo.utils.adapters;
using Android.Content;
using System.Linq;
using System.Globalization;

namespace EvleZo.fragments
{
    public class UltimosPedidosFagment : Fragment, BuscadorLista
    {
        public static string NOMBRE_FRAGMENT = "UltimosPedidos";

        ListView listViewPedidos;
        UltimosPedidosAdapter adapter;
        public SwipeRefreshLayout refresher;
        LinearLayout linearLayoutListaPedidosVacia;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_ultimos_pedidos_layout, container, false);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // cargarDatosAsync runs synchronously up to its first await, so the list views and
            // click handler are set up before this method continues; the refresher is looked up on
            // the activity, not on this fragment's view.
            cargarDatosAsync();
            refresher = Activity.FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefresher);

            // refresh clears the spinner itself once its fetch ends, whether or not it failed.
            refresher.Refresh += async (c, e) =>
            {
                refresh();
            };
        }

        /// <summary>
        /// Navigates to the client list by fragment name; cargarDatosAsync wires this to the add
        /// button.
        /// </summary>
        void Add_Click(object sender, EventArgs e)
        {
            ((NavegadorFragmentInterface)Activity).cambiarFragment(ListaClientesFragment.NOMBRE_FRAGMENT);
        }

        /// <summary>
        /// Fetches the orders again with true as the second argument, replaces the adapter items
        /// and redraws, using the list in the order returned, without the first load's date sort.
        /// On failure the message goes to a dialog and the old items stay. The spinner is cleared
        /// and true returned in both cases.
        /// </summary>
        public async Task<Boolean> refresh()
        {
            try
            {
                adapter._items = await FachadaDataProvider.ListarUltimosPedidos(SessionManager.getUserID(), true);
                adapter._originalData = null;
                adapter.NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                new SimpleDialog(Activity, e.Message);
            }
            refresher.Refreshing = false;
            return true;
        }

        /** Este metodo carga los datos en la lista pero previamente mostrando un circulo de progreso **/
        public async void cargarDatosAsync()
        {
            // Created first and hidden only at the end, after the adapter is in place, including
            // when loading failed.
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            // Starts empty so a failure before the fetch returns still leaves an empty adapter and
            // the empty panel; if a date fails to parse after the fetch, the unsorted fetched list
            // is kept instead.
            var ultimosPedidos = new List<ItemListaUltimosPedidos>();
            try
            {

                linearLayoutListaPedidosVacia = Activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutListaPedidosVacia);

                listViewPedidos = Activity.FindViewById<ListView>(Resource.Id.lwListaPedidos);
                listViewPedidos.ItemClick += (sender, e) =>
                {
                    // Position 0 is the header view added below, so data row n sits at position n
                    // + 1 and the index is shifted back by one.
                    if (e.Position > 0)
                    {
                        // Offline, only draft orders open; online, every tapped order does.
                        if (!(ConfiguracionManager.obtenerConfiguracion().Modo == ConfiguracionEnum.MODO_OFFLINE
                            && adapter._items[e.Position - 1].Estado != Enum.EstadoEnum.ESTADO_PEDIDO_BORRADOR))
                        {
                            Bundle bundle = new Bundle();
                            // The detail fragment receives the order id under the key "idPedido".
                            bundle.PutInt("idPedido", adapter._items[e.Position - 1].IdItemCrearPedido);
                            ((NavegadorFragmentInterface)Activity).cambiarFragment(InfoCrearPedidoFragment.NOMBRE_FRAGMENT, bundle);
                        }
                    }

                };
                LayoutInflater inflater = (LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService);
                View customView = inflater.Inflate(Resource.Layout.list_header_ultimos_pedidos_layout, null);
                // Added before the adapter is assigned, as older Android ListView versions
                // require.
                listViewPedidos.AddHeaderView(customView);

                // The second argument comes from the activity's forzarRecarga flag.
                ultimosPedidos = await FachadaDataProvider.ListarUltimosPedidos(SessionManager.getUserID(), ((MainActivity)Activity).forzarRecarga);

                // Orders are split by whether Fecha holds text, so blank dates never reach
                // ParseExact.
                var pedidosConFecha = ultimosPedidos.Where(c => {return !String.IsNullOrWhiteSpace(c.Fecha);}).ToList();
                var pedidosSinFecha = ultimosPedidos.Where(c => { return String.IsNullOrWhiteSpace(c.Fecha); }).ToList();

                if (ultimosPedidos.Count > 0)
                {
                    // Parses Fecha as day-month-year with the invariant culture and compares y to
                    // x, giving newest first: an order from the 10th comes before one from the 2nd
                    // of the same month. A Fecha in another format throws, and the catch below
                    // turns that into a dialog.
                    pedidosConFecha.Sort((x, y) => DateTime.ParseExact(y.Fecha, "dd-MM-yyyy", CultureInfo.InvariantCulture).CompareTo(DateTime.ParseExact(x.Fecha, "dd-MM-yyyy", CultureInfo.InvariantCulture)));
                }

                // Undated orders follow the dated ones, in the order the provider returned them.
                ultimosPedidos = pedidosConFecha.Concat(pedidosSinFecha).ToList();
            }
            catch (Exception e)
            {
                new SimpleDialog(Activity, e.Message);
            }

            // Runs after a caught failure too, so the list still gets an adapter.
            adapter = new UltimosPedidosAdapter(Activity, ultimosPedidos);
            listViewPedidos.Adapter = adapter;

            var addButton = Activity.FindViewById<ImageButton>(Resource.Id.btAddControlStockTerminadoOrdenPedido);
            addButton.Click += Add_Click;

            // Sets the empty panel for the loaded count before the progress dialog closes.
            onDataSetChanged();
            cargandoDialog.ocultar();
        }

        /// <summary>
        /// Typing and submitting filter with the same text; before the first load builds adapter,
        /// the call is ignored.
        /// </summary>
        public void onSearchViewTextChange(string texto)
        {
            if (adapter != null)
            {
                adapter.Filter.InvokeFilter(texto);
            }
        }

        public void onSearchViewSubmit(string texto)
        {
            if (adapter != null)
            {
                this.adapter.Filter.InvokeFilter(texto);
            }
        }

        /// <summary>
        /// Hides the empty-state panel when the adapter has at least one item and shows it at zero;
        /// needs adapter and the panel already set by cargarDatosAsync.
        /// </summary>
        public void onDataSetChanged()
        {
            if (adapter._items.Count > 0)
            {
                this.linearLayoutListaPedidosVacia.Visibility = ViewStates.Gone;
            }
            else {
                this.linearLayoutListaPedidosVacia.Visibility = ViewStates.Visible;
            }

        }

    }
}
