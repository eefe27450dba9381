/*
 * Decides where the app starts. OnCreate sets an es-US locale for both the Android resources and
 * the .NET thread culture, then shows the version tag. cargarDatosAsync seeds a default
 * configuration row on first run and goes straight to login. Otherwise redireccionar checks the
 * server version and routes by session. Failures appear as SimpleDialog prompts whose tag string
 * comes back to onAceptar or onCancelar, which picks the next step: finish, switch to offline mode
 * and retry, or exit the process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using EvleZo.Enum;
using EvleZo.database;
using EvleZo.dataprovider;
using EvleZo.interfaces;
using EvleZo.models;
using EvleZo.utils;

namespace EvleZo
{
	[Activity(Label = "EvleZo", MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SpashActivity : Activity, SimpleDialogAction
    {
		private bool needUpdate;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.splash_screen);
			needUpdate = false;
			// The Java default locale and the resource configuration both get es-US, so framework
			// formatting and resources match the .NET culture set below.
			Java.Util.Locale l = new Java.Util.Locale("es", "US");
			Java.Util.Locale.Default = l;
			Android.Content.Res.Configuration config = this.Resources.Configuration;
			config.SetLocale(l);
			this.ApplicationContext.CreateConfigurationContext(config);


			BaseContext.Resources.UpdateConfiguration(config,
									BaseContext.Resources.DisplayMetrics);

			CultureInfo cultureInfo = new CultureInfo("es-US");
			Thread.CurrentThread.CurrentCulture = cultureInfo;

			TextView txt = FindViewById<TextView>(Resource.Id.textOnSemaphore);
			txt.Text = ConfiguracionEnum.VERSION_TAG;

			cargarDatosAsync();
		}

		/// <summary>
		/// True from cargarConfiguracion means the table was empty and was just seeded, so first
		/// run skips the version check and the session lookup.
		/// </summary>
		public async void cargarDatosAsync() {
			if (cargarConfiguracion())
			{
				StartActivity(typeof(LoginActivity));
				Finish();
			}
			else
			{
				redireccionar();
			}
		}

		/// <summary>
		/// Returns true only when no configuration row exists; it then inserts one with Id 1,
		/// online mode, empty credentials and URL, and the default waits and counts. When a row
		/// already exists, the table is left untouched and the method returns false.
		/// </summary>
		public bool cargarConfiguracion() {

			using (DataContext context = new DataContext())
			{
				
				Configuracion config;

				List<Configuracion> listaConfiguracion = context.ConsultarConfiguracion();

				if (listaConfiguracion.Count == 0)
				{

					config = new Configuracion();
					config.Id = 1;
					config.Modo = ConfiguracionEnum.MODO_ONLINE;
					config.TipoCambio = ConfiguracionEnum.TIPO_CAMBIO_PESOS;
					config.MostrarPrecios = ConfiguracionEnum.MOSTRAR_PRECIOS_SI;
					config.Username = "";
					config.Password = "";
					config.URL = "";
					config.TiempoEsperaInactividad = ConfiguracionEnum.INT_TIEMPO_ESPERA_INACTIVIDAD_30;
					config.TiempoEsperaSincronizacion = ConfiguracionEnum.INT_TIEMPO_ESPERA_SINCRONIZACION_5;
					config.CantidadRequest = 1;
					config.CantidadProductos = 1;
					config.TipoModoOnline = ConfiguracionEnum.TIPO_MODO_ONLINE_TOTAL;
					config.TipoAtajo = ConfiguracionEnum.TIPO_ATAJO_BUSQUEDA;

					context.Insertar(config);

					return true;
				}
				else
				{
					config = listaConfiguracion[0];

					return false;
				}
			}
		}

		public async void redireccionar() {
            //YA FUE VALIDADO EL DATABASE Y VALORES POR DEFECTOS, PASAR A CONSULTAR SI ESTA LOGUEADO O NO.
            try
            {
				using (DataContext contexto = new DataContext())
				{
					Configuracion configuracionGuardada = contexto.ConsultarConfiguracion()[0];

					// A false version answer shows the update dialog; any exception from the
					// lookup or the database lands in the catch and offers offline mode instead.
					bool version = await FachadaDataProvider.obtenerVersion();

					if (version) {
						if (SessionManager.getUserID() > 0)
						{
							StartActivity(typeof(MainActivity));
							Finish();
						}
						else
						{
							StartActivity(typeof(LoginActivity));
							Finish();
						}
					}
					else {
						// Set before the dialog so that accepting it in onAceptar only finishes
						// the activity instead of opening login.
						needUpdate = true;
						SimpleDialog sd = new SimpleDialog(this, "Se necesita actualizar la aplicacion.", false, "redireccionar");
					}
				}

            }
            catch (Exception e) {
				SimpleDialog sd = new SimpleDialog(this, "No se pudo conectar con el servidor, desea pasar a modo offline?", true, "redireccionarException");
            }
        }

		private void pasarAModoOffline()
		{
			try
			{
				using DataContext dc = new DataContext();

				Configuracion config = dc.ConsultarConfiguracion()[0];

				config.Modo = ConfiguracionEnum.MODO_OFFLINE;

				// The table is emptied and the edited row is inserted again, not updated in place.
				// redireccionar then repeats the version check, so a second failure brings the
				// offline prompt back.
				dc.VaciarTablaConfiguracion();

				dc.Insertar(config);

				redireccionar();
			}
			catch (Exception e) {
				SimpleDialog sd = new SimpleDialog(this, "Ocurrio un error al pasar a modo desconectado.", false, "pasarAModoOfflineException");
			}
		}

		/// <summary>
		/// Dispatches on the tag given when the dialog was created; an unknown tag shows a
		/// not-implemented notice.
		/// </summary>
		public void onAceptar(string sender)
		{
			if (sender == "redireccionar")
			{
				if (SessionManager.getUserID() == 0 && !needUpdate)
				{
					StartActivity(typeof(LoginActivity));
				}
				Finish();
				return;
			}

			if (sender == "redireccionarException"){
				pasarAModoOffline();
				return;
			}
			if (sender == "pasarAModoOfflineException")
			{
				System.Environment.Exit(0);
				return;
			}

			SimpleDialog sd = new SimpleDialog(this, "Operacion no implementada.");
		}

		public void onCancelar(string sender)
		{
			if (sender == "redireccionarException")
			{
				System.Environment.Exit(0);
				return;
			}

			SimpleDialog sd = new SimpleDialog(this, "Operacion no implementada.");
		}
	}
}
