using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using EvleZo.database;
using EvleZo.dataprovider;
using EvleZo.fragments;
using EvleZo.interfaces;
using EvleZo.models;
using EvleZo.servicios;
using EvleZo.utils;
using static EvleZo.Enum.ConfiguracionEnum;

namespace EvleZo
{
	/// <summary>
	/// Screen after login: recent orders, client list and order editor, swapped as fragments in
	/// one container. It also starts and binds the background service.
	/// </summary>
	[Activity(Label = "EvleZo", ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : Android.Support.V7.App.AppCompatActivity, NavegadorFragmentInterface, ToolbarActions, SpinnerEvents
	{
		public static ServiceBinder binder;
		public bool isBound;
		/// <summary>
		/// Read by UltimosPedidosFagment when it loads; true only while retroceder(name, true)
		/// pops back to it.
		/// </summary>
		public bool forzarRecarga;

		private ServiceConnection serviceConnection;

		private IMenu toolbarMenu;
		// Kept because the order screen asks for the void action before the menu may exist.
		private bool mostrarAnular;
		private String nombreFragmentActual;

		Android.OS.Handler handler = new Android.OS.Handler();

		Android.Support.V7.Widget.Toolbar toolbar;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			this.SetContentView(Resource.Layout.Main);

			toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.Title = "EvleZo";
			SupportActionBar.SetDisplayShowHomeEnabled(true);

			// Started so its loop runs, and bound so ServiceConnection publishes the binder.
			serviceConnection = new ServiceConnection(this);
			StartService(new Intent(this, typeof(Servicio)));
			BindService(new Intent(this, typeof(Servicio)), serviceConnection, Bind.AutoCreate);

			cambiarFragment(UltimosPedidosFagment.NOMBRE_FRAGMENT);
		}

		protected override void OnDestroy()
		{
			UnbindService(serviceConnection);
			isBound = false;
			base.OnDestroy();
		}

		public void cambiarFragment(String nombreFragment) {
			cambiarFragment(nombreFragment, null);
		}

		/// <summary>
		/// The name is both the tag and the back stack name, so retroceder and
		/// obtenerCurrentFragment find the fragment by it. An unknown name changes nothing.
		/// </summary>
		public void cambiarFragment(String nombreFragment, Bundle parametros) {

			Android.Support.V4.App.Fragment fragment = null;

			if (nombreFragment == UltimosPedidosFagment.NOMBRE_FRAGMENT)
			{
				fragment = new UltimosPedidosFagment();
			}
			if (nombreFragment == ListaClientesFragment.NOMBRE_FRAGMENT)
			{
				fragment = new ListaClientesFragment();
			}
			if (nombreFragment == InfoCrearPedidoFragment.NOMBRE_FRAGMENT)
			{
				fragment = new InfoCrearPedidoFragment();
			}

			if (fragment == null) {
				return;
			}
			if (parametros != null) {
				fragment.Arguments = parametros;
			}

			Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
			transaction.Replace(Resource.Id.contenedordefragments, fragment, nombreFragment);
			transaction.AddToBackStack(nombreFragment);
			transaction.Commit();

			configurarToolbar(nombreFragment);
		}

		/// <summary>
		/// The order actions show only on the order screen, voiding only for a saved order; the
		/// general actions show on the other screens, with the mode item that switches to the
		/// other mode.
		/// </summary>
		public void configurarToolbar(String nombreFragment) {
			nombreFragmentActual = nombreFragment;
			SupportActionBar.SetDisplayHomeAsUpEnabled(nombreFragment != UltimosPedidosFagment.NOMBRE_FRAGMENT);
			if (toolbarMenu == null)
			{
				return;
			}

			bool esPedido = nombreFragment == InfoCrearPedidoFragment.NOMBRE_FRAGMENT;
			bool modoOnline = ConfiguracionManager.obtenerConfiguracion().Modo == MODO_ONLINE;

			toolbarMenu.FindItem(Resource.Id.action_agregar_observacion).SetVisible(esPedido);
			toolbarMenu.FindItem(Resource.Id.action_agregar_producto_por_lista).SetVisible(esPedido);
			toolbarMenu.FindItem(Resource.Id.action_agregar_producto_por_marca).SetVisible(esPedido);
			toolbarMenu.FindItem(Resource.Id.action_agregar_producto_por_categoria).SetVisible(esPedido);
			toolbarMenu.FindItem(Resource.Id.action_agregar_producto_por_usuario).SetVisible(esPedido);
			toolbarMenu.FindItem(Resource.Id.action_ver_datos_cliente).SetVisible(esPedido);
			toolbarMenu.FindItem(Resource.Id.action_enviar_pedido).SetVisible(esPedido);
			toolbarMenu.FindItem(Resource.Id.action_anular_pedido).SetVisible(esPedido && mostrarAnular);

			toolbarMenu.FindItem(Resource.Id.menu_sync_pedidos).SetVisible(!esPedido);
			toolbarMenu.FindItem(Resource.Id.menu_sync_listas).SetVisible(!esPedido);
			toolbarMenu.FindItem(Resource.Id.menu_online).SetVisible(!esPedido && !modoOnline);
			toolbarMenu.FindItem(Resource.Id.menu_offline).SetVisible(!esPedido && modoOnline);
			toolbarMenu.FindItem(Resource.Id.menu_settings).SetVisible(!esPedido);
			toolbarMenu.FindItem(Resource.Id.menu_logout).SetVisible(!esPedido);
		}

		public void mostrarAnularPedido()
		{
			mostrarAnular = true;
			configurarToolbar(nombreFragmentActual);
		}

		public void esconderAnularPedido()
		{
			mostrarAnular = false;
			configurarToolbar(nombreFragmentActual);
		}

		//BACK PRESS VIRTUAL
		public override void OnBackPressed()
		{
			// On the order screen back first leaves selection mode, then closes the expanded row,
			// and only then leaves the screen.
			var fragment = obtenerCurrentFragment();
			if (fragment is ActivityActions)
			{
				ActivityActions acciones = (ActivityActions)fragment;
				if (acciones.isModoSeleccion())
				{
					acciones.quitarModoSeleccion();
					return;
				}
				if (acciones.isItemExpandido())
				{
					acciones.cerrarItems();
					return;
				}
			}

			// The recent orders list is never popped; back there closes the activity.
			if (SupportFragmentManager.BackStackEntryCount > 1)
			{
				retroceder(1);
			}
			else {
				Finish();
			}
		}

		/// <summary>
		/// Pops up to times entries but always keeps the first one.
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
		/// Pops every entry above the last one named nombreFragment, which stays on top; a name
		/// not in the back stack pops nothing.
		/// </summary>
		public void retroceder(String nombreFragment)
		{
			SupportFragmentManager.PopBackStackImmediate(nombreFragment, 0);

			configurarToolbar(SupportFragmentManager.GetBackStackEntryAt(SupportFragmentManager.BackStackEntryCount - 1).Name);
		}

		/// <summary>
		/// The pop recreates the fragment's view, which reads forzarRecarga while loading; it is
		/// cleared afterwards so later loads are not forced.
		/// </summary>
		public void retroceder(String nombreFragment, Boolean forzarRecarga)
		{
			this.forzarRecarga = forzarRecarga;
			retroceder(nombreFragment);
			this.forzarRecarga = false;
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.top_menus, menu);
			toolbarMenu = menu;

			IMenuItem searchItem = menu.FindItem(Resource.Id.action_search);
			var searchView = MenuItemCompat.GetActionView(searchItem);
			SearchView _searchView = searchView.JavaCast<SearchView>();

			//***buscador onchange
			_searchView.QueryTextChange += (s, e) =>
			{
				// Debounces typing: each change cancels the pending search, so it runs only after
				// TIEMPO_DELAY_BUSQUEDA_MILISECONDS with no new input, on the fragment shown then.
				handler.RemoveCallbacksAndMessages(null);
				handler.PostDelayed(() =>
				{
					var fragment = obtenerCurrentFragment();
					if (fragment is BuscadorLista)
					{
						((BuscadorLista)fragment).onSearchViewTextChange(e.NewText);
					}
				}, TIEMPO_DELAY_BUSQUEDA_MILISECONDS);
			};
			//***Buscador submit
			_searchView.QueryTextSubmit += (s, e) =>
			{
				var fragment = obtenerCurrentFragment();
				if (fragment is BuscadorLista)
				{
					((BuscadorLista)fragment).onSearchViewSubmit(e.Query);
				}

				// Marks the submit handled so the SearchView does not take its default action.
				e.Handled = true;
			};

			configurarToolbar(nombreFragmentActual);

			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			int id = item.ItemId;

			if (id == Resource.Id.menu_sync_pedidos)
			{
				sincronizarPedidos();
				return true;
			}
			if (id == Resource.Id.menu_sync_listas)
			{
				sincronizarListas();
				return true;
			}
			if (id == Resource.Id.menu_online)
			{
				cambiarModo(MODO_ONLINE);
				return true;
			}
			if (id == Resource.Id.menu_offline)
			{
				cambiarModo(MODO_OFFLINE);
				return true;
			}
			if (id == Resource.Id.menu_settings)
			{
				StartActivity(typeof(ConfiguracionActivity));
				return true;
			}
			if (id == Resource.Id.menu_logout)
			{
				logout();
				return true;
			}

			// The order actions act on the order screen only.
			InfoCrearPedidoFragment pedido = obtenerCurrentFragment() as InfoCrearPedidoFragment;
			if (pedido != null)
			{
				if (id == Resource.Id.action_agregar_observacion)
				{
					pedido.AgregarObservacion();
					return true;
				}
				if (id == Resource.Id.action_agregar_producto_por_lista)
				{
					pedido.AgregarProductoDesdeLista();
					return true;
				}
				if (id == Resource.Id.action_agregar_producto_por_marca)
				{
					pedido.AgregarProductoDesdeMarca();
					return true;
				}
				if (id == Resource.Id.action_agregar_producto_por_categoria)
				{
					pedido.AgregarProductoDesdeCategoria();
					return true;
				}
				if (id == Resource.Id.action_agregar_producto_por_usuario)
				{
					pedido.AgregarProductoDesdeUltimosProductos();
					return true;
				}
				if (id == Resource.Id.action_ver_datos_cliente)
				{
					pedido.VerDatosCliente();
					return true;
				}
				if (id == Resource.Id.action_enviar_pedido)
				{
					pedido.EnviarPedido();
					return true;
				}
				if (id == Resource.Id.action_anular_pedido)
				{
					// Borrar voids the order only outside selection mode; in it, it would delete
					// the selected rows instead.
					if (pedido.isModoSeleccion())
					{
						pedido.quitarModoSeleccion();
					}
					pedido.Borrar();
					return true;
				}
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// SincronizarPedidos shows its own progress and errors; the recent orders list is reloaded
		/// afterwards.
		/// </summary>
		private async void sincronizarPedidos()
		{
			try
			{
				await FachadaDataProvider.SincronizarPedidos(this);
			}
			catch (Exception e)
			{
				new SimpleDialog(this, e.Message);
			}
			recargarUltimosPedidos();
		}

		/// <summary>
		/// Downloads the lists used offline; each step shows its own progress and the first
		/// failure stops the rest.
		/// </summary>
		private async void sincronizarListas()
		{
			try
			{
				await FachadaDataProvider.SincronizarClientes(this);
				await FachadaDataProvider.SincronizarMarcas(this);
				await FachadaDataProvider.SincronizarProductos(this);
				await FachadaDataProvider.SincronizarCategorias(this);
			}
			catch (Exception e)
			{
				new SimpleDialog(this, e.Message);
			}
		}

		/// <summary>
		/// Rewrites the settings row with the new mode, emptying the table first so that a single
		/// row remains, as the settings screen does.
		/// </summary>
		private void cambiarModo(String modo)
		{
			using (DataContext dataContext = new DataContext())
			{
				Configuracion configuracion = dataContext.ConsultarConfiguracion()[0];
				configuracion.Modo = modo;
				dataContext.VaciarTablaConfiguracion();
				dataContext.Insertar(configuracion);
			}

			configurarToolbar(nombreFragmentActual);
			recargarUltimosPedidos();
		}

		/// <summary>
		/// Forces a reload of the recent orders when that list is showing.
		/// </summary>
		private async void recargarUltimosPedidos()
		{
			var fragment = obtenerCurrentFragment();
			if (fragment is UltimosPedidosFagment)
			{
				await ((UltimosPedidosFagment)fragment).refresh();
			}
		}

		/// <summary>
		/// Clears the session and the cached data, then goes back to the login screen.
		/// </summary>
		private async void logout()
		{
			try
			{
				await FachadaDataProvider.Logout();
				StartActivity(typeof(LoginActivity));
				Finish();
			}
			catch (Exception e)
			{
				new SimpleDialog(this, e.Message);
			}
		}

		public override bool OnSupportNavigateUp()
		{
			OnBackPressed();
			return true;
		}

		/// <summary>
		/// Results of the activities started from the order screen. Only accepted ones are passed
		/// on: going back from the wizard or the notes screen returns no data.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (resultCode == Result.Ok)
			{
				var fragment = obtenerCurrentFragment();
				if (fragment is ActivityActions)
				{
					((ActivityActions)fragment).activityResult(data, requestCode);
				}
			}
		}

		/// <summary>
		/// Returns the top back stack fragment only if it is visible; otherwise returns null, so
		/// search and data callbacks are dropped.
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

		public void cambiarColorToolbar(Android.Graphics.Color color)
		{
			toolbar.SetBackgroundColor(color);
		}

		/// <summary>
		/// Quantity changes in the order rows go to the order screen's header.
		/// </summary>
		public void onChangeSpinnerValue(float valorNuevo, long numeroProducto)
		{
			var fragment = obtenerCurrentFragment();
			if (fragment is InfoCrearPedidoFragment)
			{
				((InfoCrearPedidoFragment)fragment).onSpinnerValueChangeActualizarHeader(valorNuevo, numeroProducto);
			}
		}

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
