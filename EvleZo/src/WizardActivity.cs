/*
 * Hosts a product-picking flow in one container, showing a brand, product or category list
 * fragment chosen by the accion intent extra. Each fragment goes onto the back stack with its name
 * as both tag and entry name. That name is how obtenerCurrentFragment, the back handling and
 * configurarToolbar find the top fragment again. Search input is debounced and forwarded, along
 * with submits and data refreshes, to the visible top fragment when it implements BuscadorLista.
 * Back presses pop one level and finish the activity instead of emptying the stack.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using EvleZo.fragments;
using EvleZo.interfaces;
using System;
using static EvleZo.Enum.ConfiguracionEnum;

namespace EvleZo
{
	[Activity(Label = "WizardActivity", Icon = "@drawable/icon", WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class WizardActivity :  AppCompatActivity, NavegadorFragmentInterface
    {
		public static int ACTIVITY_CODE = 1;

		/// <summary>
		/// Keys for the intent extras read in OnCreate. The id keys are reused as bundle keys: the
		/// intent carries strings, while the bundle gets them as ints.
		/// </summary>
		public static String ACCION_SELECCIONAR_POR_CLIENTE = "seleccionar_por_cliente";
		public static String ID_MONEDA_PARAM = "id_moneda";
		public static String ID_PEDIDO_PARAM = "id_pedido";
		public static String ID_SUCURSAL_PARAM = "id_sucursal";
		public static String ACCION_AGREGAR_PRODUCTO = "accion_agregar_producto";
		public static String CANT_PRODUCTOS_AGREGADOS = "cant_productos_agregados";

		private IMenu toolbarMenu;
		private IMenuItem searchItem;
		private SearchView _searchView;

		/// <summary>
		/// Bound to the looper of the thread that constructs the activity. It carries only the
		/// delayed search callbacks, so clearing it cancels a pending search.
		/// </summary>
		Android.OS.Handler handler = new Android.OS.Handler();

		Android.Support.V7.Widget.Toolbar toolbar;

		public int accion;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            this.SetContentView(Resource.Layout.wizard);

			toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.Title = "EvleZo";
			SupportActionBar.SetDisplayShowHomeEnabled(true);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			String clienteId = this.Intent.GetStringExtra(WizardActivity.ACCION_SELECCIONAR_POR_CLIENTE);
			Bundle miBundle = new Bundle();

			String idMoneda = this.Intent.GetStringExtra(WizardActivity.ID_MONEDA_PARAM);
			String idSucursal = this.Intent.GetStringExtra(WizardActivity.ID_SUCURSAL_PARAM);
			String idPedido = this.Intent.GetStringExtra(WizardActivity.ID_PEDIDO_PARAM);
			String cantProductos = this.Intent.GetStringExtra(WizardActivity.CANT_PRODUCTOS_AGREGADOS);

			// Convert.ToInt32 turns a missing extra (null) into 0 and throws FormatException on
			// non-numeric text.
			int idMonedaInt = Convert.ToInt32(idMoneda);
			int idPedidoInt = Convert.ToInt32(idPedido);
			int idSucursalInt = Convert.ToInt32(idSucursal);
			int cantProductosInt = Convert.ToInt32(cantProductos);

			miBundle.PutInt(WizardActivity.ID_MONEDA_PARAM, idMonedaInt);
			miBundle.PutInt(WizardActivity.ID_PEDIDO_PARAM, idPedidoInt);
			miBundle.PutInt(WizardActivity.ID_SUCURSAL_PARAM, idSucursalInt);
			miBundle.PutInt(WizardActivity.CANT_PRODUCTOS_AGREGADOS, cantProductosInt);

			// Defaults to 0 when absent. A value matching none of the four constants adds no
			// fragment, and so does the last-products case without a client id.
			accion = this.Intent.GetIntExtra(WizardActivity.ACCION_AGREGAR_PRODUCTO, 0);
			if (accion == AGREGAR_DESDE_ULTIMOS_PRODUCTOS)
			{
				if (clienteId != null && clienteId != "")
				{
					int idClienteInt = Convert.ToInt32(clienteId);

					miBundle.PutInt("idCliente", idClienteInt);
					cambiarFragment(ListaProductosFragment.NOMBRE_FRAGMENT, miBundle);
				}
			}
			else {
				if (accion == AGREGAR_DESDE_MARCAS)
				{
					cambiarFragment(ListaMarcasFragment.NOMBRE_FRAGMENT, miBundle);
				}
				else {
					if (accion == AGREGAR_DESDE_LISTA)
					{
						cambiarFragment(ListaProductosFragment.NOMBRE_FRAGMENT, miBundle);
					}
					else {
						if (accion == AGREGAR_DESDE_CATEGORIAS)
						{
							cambiarFragment(ListaCategoriasFragment.NOMBRE_FRAGMENT, miBundle);
						}
					}
				}
			}
			
        }

		public void cambiarFragment(String nombreFragment) {
			cambiarFragment(nombreFragment, null);
		}

		/// <summary>
		/// The first push enters from the right and later pushes enter from the left; popping
		/// always exits to the right. The name serves as both tag and back stack entry name.
		/// </summary>
		public void cambiarFragment(String nombreFragment, Bundle parametros) {
			
			Android.Support.V4.App.Fragment fragment = null;

			if (nombreFragment == ListaMarcasFragment.NOMBRE_FRAGMENT)
			{
				fragment = new ListaMarcasFragment();
			}
			if (nombreFragment == ListaProductosFragment.NOMBRE_FRAGMENT)
			{
				fragment = new ListaProductosFragment();
			}
			if (nombreFragment == ListaCategoriasFragment.NOMBRE_FRAGMENT)
			{
				fragment = new ListaCategoriasFragment();
			}

			if (fragment != null && parametros != null) {
				fragment.Arguments = parametros;
			}
			
			Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();

			if (SupportFragmentManager.BackStackEntryCount == 0)
			{
				transaction.SetCustomAnimations(Resource.Animation.enter_from_right_anim, Resource.Animation.no_animation, Resource.Animation.no_animation, Resource.Animation.exit_to_right_anim);
			}
			else {
				transaction.SetCustomAnimations(Resource.Animation.enter_from_left_anim, Resource.Animation.no_animation, Resource.Animation.no_animation, Resource.Animation.exit_to_right_anim);
			}
			transaction.Replace(Resource.Id.contenido1, fragment, nombreFragment);
			transaction.AddToBackStack(nombreFragment);
			transaction.Commit();

			// searchItem is still null while OnCreate adds the first fragment, so this does
			// nothing then; OnCreateOptionsMenu repeats the call.
			configurarToolbar(nombreFragment);
		}

		/// <summary>
		/// Search is hidden only on the brand list; any other name shows it.
		/// </summary>
		public void configurarToolbar(String nombrefragment) {
			if (nombrefragment == ListaMarcasFragment.NOMBRE_FRAGMENT){
				if (searchItem != null)
				{
					searchItem.SetVisible(false);
				}
			}
			else {
				if (searchItem != null)
				{
					searchItem.SetVisible(true);
				}
			}
		}

		//BACK PRESS VIRTUAL
		public override void OnBackPressed()
		{
			// Keeping at least one entry stops the last fragment being popped into an empty
			// container; at that point the activity closes instead.
			if (SupportFragmentManager.BackStackEntryCount > 1)
			{
				retroceder(1);
			}
			else {
				Finish();
			}
		}

		/// <summary>
		/// Pops at most times entries but never the last one; for example, 3 entries with times 5
		/// pop 2. The pops are immediate, so the count is current for the next check and for
		/// reading the new top, whose name resets the toolbar.
		/// </summary>
		public void retroceder(int times)
		{

			for (int i = 0; i < times; i++)
			{
				if (SupportFragmentManager.BackStackEntryCount > 1)
				{
					SupportFragmentManager.PopBackStackImmediate();
				}
			}

			configurarToolbar(SupportFragmentManager.GetBackStackEntryAt(SupportFragmentManager.BackStackEntryCount - 1).Name);
		}

		/// <summary>
		/// Pops everything above the last entry named nombreFragment, leaving it on top. If the
		/// name is missing or already on top, position stays -1 and nothing is popped.
		/// </summary>
		public void retroceder(String nombreFragment)
		{
			// Example: with stack Marcas, Productos, Categorias and Marcas requested, position
			// becomes 1, and the inclusive pop by that entry's name removes Productos and
			// Categorias.
			int position = -1;
			for (int i = 0; i < SupportFragmentManager.BackStackEntryCount; i++)
			{
				Android.Support.V4.App.FragmentManager.IBackStackEntry back =
						SupportFragmentManager.GetBackStackEntryAt(i);

				if (back.Name == nombreFragment)
				{
					if (i + 1 < SupportFragmentManager.BackStackEntryCount)
					{
						position = i + 1;
					}
				}
			}

			if (position == -1)
			{
				return;
			}
			Android.Support.V4.App.FragmentManager.IBackStackEntry backEntry =
					SupportFragmentManager.GetBackStackEntryAt(position);
			SupportFragmentManager.PopBackStackImmediate(backEntry.Name,
					Android.Support.V4.App.FragmentManager.PopBackStackInclusive);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{

			MenuInflater.Inflate(Resource.Menu.productos_search_bar, menu);
			toolbarMenu = menu; ;

			// Shared by both search handlers below; each one resets it from the current top
			// fragment before use.
			BuscadorLista buscador = null;

			searchItem = menu.FindItem(Resource.Id.search);
			// The first fragment is added before the menu exists, so its toolbar is set up here.
			if (SupportFragmentManager.BackStackEntryCount > 0)
			{
				configurarToolbar(SupportFragmentManager.GetBackStackEntryAt(SupportFragmentManager.BackStackEntryCount - 1).Name);
			}
			var searchView = MenuItemCompat.GetActionView(searchItem);
			this._searchView = searchView.JavaCast<SearchView>();

			//***buscador onchange
			_searchView.QueryTextChange += (s, e) =>
			{

				// Each keystroke cancels the pending post and schedules a new one. Only text left
				// unchanged for TIEMPO_DELAY_BUSQUEDA_MILISECONDS reaches a fragment, which is
				// looked up when the delay ends.
				handler.RemoveCallbacksAndMessages(null);
				handler.PostDelayed(() =>
				{
					var fragment = obtenerCurrentFragment();
					if (fragment is BuscadorLista)
					{
						buscador = (BuscadorLista)fragment;
					}
					else {
						buscador = null;
					}
					if (buscador != null)
					{
						buscador.onSearchViewTextChange(e.NewText);
					}
				}, TIEMPO_DELAY_BUSQUEDA_MILISECONDS);
			};
			//***Buscador submit
			_searchView.QueryTextSubmit += (s, e) =>
			{
				var fragment = obtenerCurrentFragment();
				if (fragment is BuscadorLista)
				{
					buscador = (BuscadorLista)fragment;
				}
				else {
					buscador = null;
				}
				if (buscador != null)
				{
					buscador.onSearchViewSubmit(e.Query);
				}

				// Marks the submit as consumed so the SearchView skips its default submit action.
				e.Handled = true;
			};

			//ocultar opciones.
			IMenuItem item = menu.FindItem(Resource.Id.action_aceptar);
			// These actions are hidden in this activity. Only action_descartar is null-checked, so
			// the other three must exist in the inflated menu.
			item.SetVisible(false);
			toolbarMenu.FindItem(Resource.Id.resetUbication).SetVisible(false);
			toolbarMenu.FindItem(Resource.Id.Sincronizar).SetVisible(false);

			IMenuItem itemDescartar = menu.FindItem(Resource.Id.action_descartar);
			if (itemDescartar != null)
			{
				itemDescartar.SetVisible(false);
			}

			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnSupportNavigateUp()
		{
			// The toolbar up arrow follows the same pop-or-finish rule as the back key.
			OnBackPressed();
			return true;
		}

		/// <summary>
		/// Looks up the fragment tagged with the top entry's name. Returns null when the stack is
		/// empty, the name is null or that fragment isn't visible, and callers then do nothing.
		/// </summary>
		public Android.Support.V4.App.Fragment obtenerCurrentFragment() {
			int cant = SupportFragmentManager.BackStackEntryCount;
			if (cant > 0)
			{
				Android.Support.V4.App.FragmentManager.IBackStackEntry back =
						SupportFragmentManager.GetBackStackEntryAt(cant - 1);
				String nombreFragment = back.Name;

				if (nombreFragment != null)
				{
					Android.Support.V4.App.Fragment fragment = SupportFragmentManager.FindFragmentByTag(nombreFragment);

					if (fragment != null && fragment.IsVisible) {
						return fragment;
					}
				}
			}

			return null;
		}

		public void retroceder(string nombreFragment, bool forzarRecarga)
		{
		}

		public void cerrarSearchView()
		{
			// Collapses any action view the toolbar has expanded, such as the search box.
			toolbar.CollapseActionView();
		}

		/// <summary>
		/// Forwards onDataSetChanged to the visible top fragment only if it implements
		/// BuscadorLista.
		/// </summary>
		public void dataSetChanged()
		{
			BuscadorLista buscador = null;

			var fragment = obtenerCurrentFragment();
			if (fragment is BuscadorLista)
			{
				buscador = (BuscadorLista)fragment;
			}

			if (buscador != null)
			{
				buscador.onDataSetChanged();
			}
		}
	}
}
