/*
 * Handles login. Each OnResume clears and reloads the list of sales points and fills the spinner
 * with their names. The login button then checks the three fields, maps the chosen name back to a
 * sales point id and asks FachadaDataProvider.Login to verify them. A long press on the logo opens
 * ConfiguracionActivity. login relies on cargarDatosAsync having already bound the username and
 * password inputs.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using EvleZo.dataprovider;
using EvleZo.dtos;
using EvleZo.utils;
using System;
using System.Collections.Generic;

namespace EvleZo
{
    [Activity(Label = "LoginActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LoginActivity : Activity
    {
        private EditText usernameEditText;
        private EditText passwordEditText;
        private Spinner spinnerPtoVenta;
        private Button loginButton;
        /// <summary>
        /// Holds the sales points from the last load, in the same order as the spinner's names.
        /// login searches it to turn the chosen name back into an id.
        /// </summary>
        private List<PuntoDeVenta> puntosdeventa;

        

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_login);


            ImageView iv = FindViewById<ImageView>(Resource.Id.logo_img);

            iv.LongClick += Logo_LongClick; ;

            loginButton = FindViewById<Button>(Resource.Id.loginButton);
            loginButton.Click += delegate { this.login(); };
           
         
   

        }

        
        public async void cargarDatosAsync()
        {
            CargandoDialog cargandoDialog = new CargandoDialog(this);

            try
            {
                // These lookups run before the first await, so they finish inside OnResume. That
                // is before the user can press the login button, which reads these fields.
                usernameEditText = FindViewById<EditText>(Resource.Id.usernameEditText);
                passwordEditText = FindViewById<EditText>(Resource.Id.passwordEditText);


                puntosdeventa = await FachadaDataProvider.obtenerPuntosDeVenta();

                List<string> ptoventa = new List<string>();
                foreach (var pv in puntosdeventa)
                {
                    ptoventa.Add(pv.Nombre);
                }

                spinnerPtoVenta = FindViewById<Spinner>(Resource.Id.spnPuntoVenta);
                var adapterPto = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, ptoventa.ToArray());
                spinnerPtoVenta.Adapter = adapterPto;
            }
            catch (Exception e)
            {
                // Shows the failure message. If the error happened before the spinner was bound,
                // spinnerPtoVenta stays null and login treats the sales point as not chosen.
                SimpleDialog sd = new SimpleDialog(this, e.Message); ;
               
            }

            cargandoDialog.ocultar();
        }

        public async void login()
        {
            CargandoDialog cargandoDialog = new CargandoDialog(this);
            string username = usernameEditText.Text;
            string password = passwordEditText.Text;


            string punto_venta_seleccionado = "";
            // The name stays "" when the spinner was never bound or has no selection, so no sales
            // point matches.
            if (spinnerPtoVenta != null && spinnerPtoVenta.SelectedItem != null)
            {
                punto_venta_seleccionado = spinnerPtoVenta.SelectedItem.ToString();
            }


            int select_id_ptoventa = 0;
            // Matches by name, and the loop does not stop at the first match, so if two points
            // share a name the later one's id wins. For example, choosing "Centro" from
            // [(1,"Norte"),(2,"Centro")] gives 2. With no match the id stays 0, which the check
            // below rejects.
            foreach (PuntoDeVenta pv in puntosdeventa)
            {
                if (punto_venta_seleccionado == pv.Nombre)
                {
                    select_id_ptoventa = pv.Id;
                }
            }


            try
            {
                if (username == null || username == "" || password == null || password == "" || select_id_ptoventa == 0)
                {
                    // Throwing sends empty fields into the same catch block, which shows this
                    // message in a SimpleDialog.
                    throw new Exception("Los campos Usuario, Password y Sucursal son requeridos.");
                }
                else if (await FachadaDataProvider.Login(username, password, select_id_ptoventa))
                {
                    StartActivity(typeof(MainActivity));
                    // Finish removes the login screen, so pressing back in MainActivity does not
                    // return to it.
                    Finish();
                }
                else
                {
                    SimpleDialog sd = new SimpleDialog(this, "Usuario o contraseña incorrecto.");
                }

            }
            catch (Exception e)
            {
                SimpleDialog sd = new SimpleDialog(this, e.Message); ;
               
            }

                
                
                
                

            // Runs on every path, including after a successful Finish.
            cargandoDialog.ocultar();
        }


        private void Logo_LongClick(object sender, View.LongClickEventArgs e)
        {
            StartActivity(typeof(ConfiguracionActivity));
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Clears the list before the reload, so a failed load leaves it empty instead of
            // keeping sales points from an earlier load.
            puntosdeventa = new List<PuntoDeVenta>();
            this.cargarDatosAsync();
        }
    }

}
