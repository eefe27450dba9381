/*
 * Hosts SettingsFragment in the configFragment container of activity_configuracion, with the
 * screen locked to portrait.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using EvleZo.fragments;

namespace EvleZo
{
    [Activity(Label = "ConfiguracionActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ConfiguracionActivity : AppCompatActivity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_configuracion);

            Android.Support.V4.App.Fragment fragment = new SettingsFragment();
            Android.Support.V4.App.FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
            // Replace removes any fragment already in the container. The NOMBRE_FRAGMENT tag lets
            // the fragment be found again through the fragment manager.
            fragmentTransaction.Replace(Resource.Id.configFragment, fragment, SettingsFragment.NOMBRE_FRAGMENT);
            fragmentTransaction.Commit();
        }

    }
}
