/*
 * Lists one level of the category tree. Once the view exists, it loads the children of the
 * category named in its arguments and shows their names. A tap asks the hosting activity to open
 * the product list for a leaf, or another instance of this fragment one level deeper. The host
 * activity must implement NavegadorFragmentInterface and the arguments bundle must be set, since
 * both are cast or read without a check.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using EvleZo.cache.selecionarproducto;
using EvleZo.dataprovider;
using EvleZo.interfaces;
using EvleZo.utils;

namespace EvleZo.fragments
{
    /// <summary>
    /// Product wizard by category: walks down the category tree one level per screen; a leaf
    /// opens its products, passing on the wizard's ids.
    /// </summary>
    public class ListaCategoriasFragment : Fragment
    {
        public static string NOMBRE_FRAGMENT = "ListaCategoriasFragment";
        /// <summary>
        /// Category whose children are listed; when absent (0) the root categories are listed.
        /// </summary>
        public static string ID_CATEGORIA_PADRE = "idCategoriaPadre";

        ListView listViewCategorias;
        List<ItemCategoria> categorias;
        LinearLayout linearLayoutListaCategoriasVacia;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.ListaCategoriasFragment, container, false);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // cargarDatosAsync is async void, so OnViewCreated returns before the categories
            // arrive, and exceptions from the fetch are handled inside it.
            cargarDatosAsync();
        }

        public async void cargarDatosAsync()
        {
            // ocultar at the end runs on both success and failure, because the catch handles the
            // exception and does not return.
            CargandoDialog cargandoDialog = new CargandoDialog(Activity);
            // Starting with an empty list gives the code after the catch a list to show even when
            // the fetch throws.
            categorias = new List<ItemCategoria>();
            try
            {
                linearLayoutListaCategoriasVacia = Activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutListaCategoriasVacia);

                listViewCategorias = Activity.FindViewById<ListView>(Resource.Id.listViewListaCategorias);
                listViewCategorias.ItemClick += (sender, e) =>
                {
                    // The list has no header, so the position is the index in categorias. The
                    // four wizard ids are copied to the next screen, whichever it is.
                    ItemCategoria categoria = categorias[e.Position];
                    Bundle bundle = new Bundle();
                    bundle.PutInt(WizardActivity.ID_MONEDA_PARAM, Arguments.GetInt(WizardActivity.ID_MONEDA_PARAM));
                    bundle.PutInt(WizardActivity.ID_PEDIDO_PARAM, Arguments.GetInt(WizardActivity.ID_PEDIDO_PARAM));
                    bundle.PutInt(WizardActivity.ID_SUCURSAL_PARAM, Arguments.GetInt(WizardActivity.ID_SUCURSAL_PARAM));
                    bundle.PutInt(WizardActivity.CANT_PRODUCTOS_AGREGADOS, Arguments.GetInt(WizardActivity.CANT_PRODUCTOS_AGREGADOS));
                    // For example, tapping a non-leaf category with id 7 opens a new list with
                    // idCategoriaPadre 7, while tapping a leaf with id 12 opens its products with
                    // idCategoria 12.
                    if (categoria.EsHoja)
                    {
                        bundle.PutInt("idCategoria", categoria.IdCategoria);
                        ((NavegadorFragmentInterface)Activity).cambiarFragment(ListaProductosFragment.NOMBRE_FRAGMENT, bundle);
                    }
                    else
                    {
                        bundle.PutInt(ID_CATEGORIA_PADRE, categoria.IdCategoria);
                        ((NavegadorFragmentInterface)Activity).cambiarFragment(ListaCategoriasFragment.NOMBRE_FRAGMENT, bundle);
                    }
                };

                // GetInt gives 0 when the key is absent, which selects the root categories.
                // categorias is replaced only if the await completes without throwing.
                categorias = await FachadaDataProvider.ObtenerCategorias(Arguments.GetInt(ID_CATEGORIA_PADRE), false);
            }
            catch (Exception e)
            {
                // Only the exception's message goes to SimpleDialog, and loading then continues
                // with the empty list.
                new SimpleDialog(Activity, e.Message);
            }

            // On failure the list is left empty, so the empty-state layout is shown.
            List<string> nombres = new List<string>();
            foreach (ItemCategoria categoria in categorias)
            {
                nombres.Add(categoria.Nombre);
            }
            // The names are added in the same order as categorias, which keeps the row position
            // used by the click handler equal to the index into categorias.
            listViewCategorias.Adapter = new ArrayAdapter<string>(Activity, Resource.Layout.item_lista_categoria, Resource.Id.textViewNombreCategoriaLista, nombres);

            if (categorias.Count > 0)
            {
                linearLayoutListaCategoriasVacia.Visibility = ViewStates.Gone;
            }
            else {
                linearLayoutListaCategoriasVacia.Visibility = ViewStates.Visible;
            }
            cargandoDialog.ocultar();
        }
    }
}
