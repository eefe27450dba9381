/*
 * Shows one client's details, read only, in an activity with a toolbar whose up arrow acts as
 * back. OnCreate reads the client id from the launching intent and starts cargarDatosAsync, which
 * fetches the client through FachadaDataProvider and copies its fields into the form's text
 * inputs.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using EvleZo.cache.seleccionarcliente;
using EvleZo.dataprovider;
using EvleZo.utils;
using System;

namespace EvleZo
{
    [Activity(Label = "ClienteActivity", Icon = "@drawable/icon", WindowSoftInputMode =Android.Views.SoftInput.AdjustResize, ScreenOrientation =Android.Content.PM.ScreenOrientation.Portrait)]
    public class ClienteActivity : AppCompatActivity
    {
        public static int ACTIVITY_CODE = 10;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_cliente);

            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "EvleZo";

            SupportActionBar.SetDisplayShowHomeEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Defaults to 0 when the intent carries no "idCliente" extra, and that value is passed
            // on to the fetch unchanged.
            int idCliente = Intent.GetIntExtra("idCliente", 0);

            cargarDatosAsync(idCliente);
        }


        /// <summary>
        /// Runs as async void, so OnCreate returns before the data arrives and no caller can await
        /// it. The CargandoDialog is created before the fetch and hidden with ocultar after both
        /// the success path and the catch path.
        /// </summary>
        public async void cargarDatosAsync(int idCliente)
        {
            CargandoDialog cargandoDialog = new CargandoDialog(this);

            try
            {
              
                ItemListaClientes cliente = await FachadaDataProvider.ObtenerCliente(idCliente);

             
                EditText editText = FindViewById<EditText>(Resource.Id.cl_nombre_input);
                editText.Text = cliente.Nombre;

                editText = FindViewById<EditText>(Resource.Id.cl_doc_input);
                editText.Text = cliente.Documento;

                editText = FindViewById<EditText>(Resource.Id.cl_numero_input);
                // Numero is not a string, so it is converted with ToString before it is shown in
                // the text input.
                editText.Text = cliente.Numero.ToString();

                editText = FindViewById<EditText>(Resource.Id.cl_direccion_input);
                editText.Text = cliente.Direccion;

                editText = FindViewById<EditText>(Resource.Id.cl_tel_input);
                editText.Text = cliente.Telefono;
             
                editText = FindViewById<EditText>(Resource.Id.cl_tel_input);
                editText.Text = cliente.Telefono;

            }
            catch (Exception e)
            {
                // Any failure, including a failed fetch, shows only the exception message, and the
                // inputs keep whatever they held before.
                SimpleDialog sd = new SimpleDialog(this, e.Message);
            }

            cargandoDialog.ocultar();
        }

        /// <summary>
        /// Handles the up arrow enabled in OnCreate by running normal back navigation. Returning
        /// true marks the navigation as handled.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {            
            OnBackPressed();
            return true;
        }
    }
}
