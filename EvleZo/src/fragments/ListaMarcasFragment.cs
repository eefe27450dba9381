/*
 * Loads the brands once its view is created, behind a loading dialog, and shows an empty-state
 * panel when none come back. The tap handler is attached before the await. It reads the tapped
 * brand from the adapter and the wizard ids from this fragment's own Arguments, so the fragment
 * has to be created with those arguments. The hosting activity must implement
 * NavegadorFragmentInterface. Unlike the client list, this screen has no search.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using EvleZo.cache.selecionarmarca;
using EvleZo.dataprovider;
using EvleZo.interfaces;
using EvleZo.utils;
using EvleZo.utils.adapters;

namespace EvleZo.fragments
{
    /// <summary>
    /// First step of the product wizard by brand: a tap opens the brand's products, passing on
    /// the wizard's ids.
    /// </summary>
    public class ListaMarcasFragment : Fragment
    {
        public static string NOMBRE_FRAGMENT = "ListaMarcasFragment";

        /// <summary>
        /// These fields are assigned inside cargarDatosAsync and stay null until it runs.
        /// </summary>
        ListView listViewMarcas;
        MarcasAdapter adapter;
        LinearLayout linearLayoutListaMarcasVacia;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ListaMarcasFragment, container, false);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            cargarDatosAsync();
        }

        public async void cargarDatosAsync()
        {
            // The dialog is hidden at the end whether loading succeeded or failed.
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            var marcas = new List<ItemListaMarcas>();
            try
            {
                linearLayoutListaMarcasVacia = Activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutListaMarcasVacia);

                listViewMarcas = Activity.FindViewById<ListView>(Resource.Id.listViewListaMarcas);
                listViewMarcas.ItemClick += (sender, e) =>
                {
                    // The list has no header, so the position is the adapter index. The four
                    // wizard ids are copied so the product list reads them as when it is opened
                    // directly.
                    Bundle bundle = new Bundle();
                    bundle.PutInt("idMarca", adapter._items[e.Position].IdMarca);
                    // Bundle.GetInt gives 0 for a key that is not in Arguments, so a missing
                    // wizard id is passed on as 0.
                    bundle.PutInt(WizardActivity.ID_MONEDA_PARAM, Arguments.GetInt(WizardActivity.ID_MONEDA_PARAM));
                    bundle.PutInt(WizardActivity.ID_PEDIDO_PARAM, Arguments.GetInt(WizardActivity.ID_PEDIDO_PARAM));
                    bundle.PutInt(WizardActivity.ID_SUCURSAL_PARAM, Arguments.GetInt(WizardActivity.ID_SUCURSAL_PARAM));
                    bundle.PutInt(WizardActivity.CANT_PRODUCTOS_AGREGADOS, Arguments.GetInt(WizardActivity.CANT_PRODUCTOS_AGREGADOS));
                    ((NavegadorFragmentInterface)Activity).cambiarFragment(ListaProductosFragment.NOMBRE_FRAGMENT, bundle);
                };

                marcas = await FachadaDataProvider.ObtenerMarcas(false);
            }
            catch (Exception e)
            {
                // After an error, marcas stays the empty list created above, so the empty panel is
                // shown.
                new SimpleDialog(Activity, e.Message);
            }

            adapter = new MarcasAdapter(Activity, marcas);
            listViewMarcas.Adapter = adapter;

            // This checks the local list instead of the adapter, which gives the same result
            // because the adapter was just built from it.
            if (marcas.Count > 0)
            {
                linearLayoutListaMarcasVacia.Visibility = ViewStates.Gone;
            }
            else {
                linearLayoutListaMarcasVacia.Visibility = ViewStates.Visible;
            }
            cargandoDialog.ocultar();
        }
    }
}
