/*
 * Switches to a fragment by name, optionally with a Bundle, and goes back a number of steps or to
 * a named fragment, optionally forcing a reload.
 */
using System;

using Android.OS;


namespace EvleZo.interfaces
{
    public interface NavegadorFragmentInterface
    {
        void cambiarFragment(String nombreFragment, Android.OS.Bundle parametros);

        void cambiarFragment(String nombreFragment);

        void retroceder(int times);

        void retroceder(String nombreFragment);

        void retroceder(String nombreFragment, Boolean forzarRecarga);
    }
}
