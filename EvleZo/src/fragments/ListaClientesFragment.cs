/*
 * Loads the client list when its view is created and shows a loading dialog until the data
 * provider answers. An empty-state panel replaces the list whenever it has no rows.
 * cargarDatosAsync wires the row tap before it awaits the data. A tap records the pick in the
 * local database and asks the hosting activity, which must implement NavegadorFragmentInterface,
 * to open the order screen for that client. The adapter stays null until the first load finishes,
 * and buscar relies on that to ignore searches that come in too early.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using EvleZo.cache.seleccionarcliente;
using EvleZo.database;
using EvleZo.dataprovider;
using EvleZo.interfaces;
using EvleZo.utils;
using EvleZo.utils.adapters;

namespace EvleZo.fragments
{
    /// <summary>
    /// Lists the clients a new order can be made for; the search view looks them up by name and
    /// a tap opens the new order.
    /// </summary>
    public class ListaClientesFragment : Fragment, BuscadorLista
    {
        /// <summary>
        /// MainActivity.cambiarFragment matches this name to create the fragment and uses it as
        /// both the tag and the back stack name.
        /// </summary>
        public static string NOMBRE_FRAGMENT = "ListaClientesFragment";

        /// <summary>
        /// These three fields are set by cargarDatosAsync and are null until it runs; the adapter
        /// is set only after the first load returns.
        /// </summary>
        ListView listViewClientes;
        ClientesAdapter adapter;
        LinearLayout linearLayoutListaClientesVacia;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ListaClientesFragment, container, false);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            cargarDatosAsync();
        }

        public async void cargarDatosAsync()
        {
            // The dialog is hidden after the catch, so it closes whether the load succeeds or
            // fails.
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            // Starting from an empty list means a failed load still gets an adapter with no rows,
            // and the empty panel then shows.
            var clientes = new List<ItemListaClientes>();
            try
            {
                linearLayoutListaClientesVacia = Activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutListaClientesVacia);

                listViewClientes = Activity.FindViewById<ListView>(Resource.Id.listViewListaClientes);
                listViewClientes.ItemClick += (sender, e) =>
                {
                    // The list has no header, so the position is the adapter index.
                    ItemListaClientes cliente = adapter._items[e.Position];
                    // The pick is kept with its time, so the list opens with the latest picks
                    // first (online Total mode lists only these).
                    using (DataContext db = new DataContext())
                    {
                        // This is an upsert keyed by client id. Picking client 42 twice keeps one
                        // stored row: the second pick copies the stored Id so Actualizar
                        // overwrites that row with the new time instead of adding a second one.
                        ItemListaClientes guardado = db.ConsultarItemListaClientes(cliente.IdCliente);
                        cliente.FechaSeleccionado = DateTime.Now;
                        if (guardado == null)
                        {
                            db.Insertar(cliente);
                        }
                        else
                        {
                            cliente.Id = guardado.Id;
                            db.Actualizar(cliente);
                        }
                    }
                    // cambiarFragment sets this bundle as the new order fragment's Arguments.
                    Bundle bundle = new Bundle();
                    bundle.PutInt("idCliente", cliente.IdCliente);
                    bundle.PutString("nombreCliente", cliente.Nombre);
                    bundle.PutString("documentoCliente", cliente.Documento);
                    ((NavegadorFragmentInterface)Activity).cambiarFragment(InfoCrearPedidoFragment.NOMBRE_FRAGMENT, bundle);
                };

                clientes = await FachadaDataProvider.ObtenerClientes();
            }
            catch (Exception e)
            {
                // After an error the method carries on with the empty list, so the screen still
                // gets an adapter and the empty panel.
                new SimpleDialog(Activity, e.Message);
            }

            adapter = new ClientesAdapter(Activity, clientes);
            listViewClientes.Adapter = adapter;

            // This must run after the adapter is assigned, because onDataSetChanged reads
            // adapter._items.
            onDataSetChanged();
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
        /// Each search asks the data provider again and replaces the rows; an empty text brings
        /// back the initial list. Calls before loading has finished are ignored.
        /// </summary>
        public async void buscar(string texto)
        {
            // The adapter is null until cargarDatosAsync has finished its first load.
            if (adapter == null)
            {
                return;
            }
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            try
            {
                // A null or empty text makes the same unfiltered call as the initial load.
                if (String.IsNullOrEmpty(texto))
                {
                    adapter._items = await FachadaDataProvider.ObtenerClientes();
                }
                else
                {
                    adapter._items = await FachadaDataProvider.ObtenerClientes(texto);
                }
                // Only the rows are refreshed here. The empty panel is updated by
                // onDataSetChanged, which MainActivity.dataSetChanged forwards to whichever list
                // fragment is on screen.
                adapter.NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                new SimpleDialog(Activity, e.Message);
            }
            // This also runs after a failed search, so the dialog never stays up.
            cargandoDialog.ocultar();
        }

        public void onDataSetChanged()
        {
            // The adapter and the panel must already be set, so this works only after
            // cargarDatosAsync has run.
            if (adapter._items.Count > 0)
            {
                this.linearLayoutListaClientesVacia.Visibility = ViewStates.Gone;
            }
            else {
                this.linearLayoutListaClientesVacia.Visibility = ViewStates.Visible;
            }
        }
    }
}
