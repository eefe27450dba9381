/*
 * Fills two edit boxes from the launching intent's string extras, and when the done button is
 * tapped sends their current text back to the caller as an Ok result and closes. The Up arrow and
 * Back finish without calling SetResult, so the caller gets Android's default Canceled result.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using System;

namespace EvleZo
{
    /// <summary>
    /// Edits the order's notes and delivery date. Done returns both under the same keys it was
    /// started with; back returns nothing, so the order keeps its values.
    /// </summary>
    [Activity(Label = "ObservacionesActivity", WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ObservacionesActivity : AppCompatActivity
    {
        public static int ACTIVITY_CODE = 2;

        public static string VALOR_CAMPO_OBSERVACIONES = "observacion";
        public static string VALOR_CAMPO_FECHA_ENTREGA = "fechaEntrega";

        private EditText editTextObservaciones;
        private EditText editTextFechaEntrega;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ObservacionesActivity);

            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "EvleZo";

            SupportActionBar.SetDisplayShowHomeEnabled(true);
            // Shows the Up arrow in the toolbar; a tap on it reaches OnSupportNavigateUp below.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            editTextObservaciones = FindViewById<EditText>(Resource.Id.editTextObservaciones);
            // GetStringExtra gives null when the caller sent no extra under this key, and the box
            // then shows nothing.
            editTextObservaciones.Text = Intent.GetStringExtra(VALOR_CAMPO_OBSERVACIONES);

            editTextFechaEntrega = FindViewById<EditText>(Resource.Id.editTextFechaEntrega);
            editTextFechaEntrega.Text = Intent.GetStringExtra(VALOR_CAMPO_FECHA_ENTREGA);

            ImageButton done = FindViewById<ImageButton>(Resource.Id.imageButtonDoneObservaciones);
            done.Click += Done_Click;
        }

        private void Done_Click(object sender, EventArgs e)
        {
            // The target class starts nothing here; the intent only carries the two extras back
            // through SetResult.
            Intent resultIntent = new Intent(this, typeof(MainActivity));
            // The text is read when the button is tapped and is sent unchecked, so an empty date
            // box returns an empty string.
            resultIntent.PutExtra(VALOR_CAMPO_OBSERVACIONES, editTextObservaciones.Text);
            resultIntent.PutExtra(VALOR_CAMPO_FECHA_ENTREGA, editTextFechaEntrega.Text);
            // SetResult must come before Finish, because the result is handed to the caller when
            // the activity finishes.
            SetResult(Result.Ok, resultIntent);
            Finish();
        }

        /// <summary>
        /// The toolbar Up arrow behaves like the Back button.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            // Returning true tells the framework that the Up navigation was handled.
            return true;
        }
    }
}
