/*
 * Keeps the signed-in user's name, password, id and employee name, plus a branch id, in one
 * private SharedPreferences file; HttpUtils reads the name and password from it for every request.
 * Each method opens the file itself and writes with Commit, so the values are on disk when a save
 * returns and nothing is cached in memory. Getters return "" or 0 for a key that was never written
 * or was cleared.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;

namespace EvleZo.utils
{
    public class SessionManager
    {
        /// <summary>
        /// Every key lives in the file named here; changing any of these strings leaves the values
        /// already saved on a device unreachable.
        /// </summary>
        private static string SHARED_PREFERENCE_NAME                = "nombre_shared_preference";
        private static string SHARED_PREFERENCE_USERNAME            = "nombre_usuario_shared_preference";
        private static string SHARED_PREFERENCE_EMPLOYEENAME        = "nombre_empleado_shared_preference";
        private static string SHARED_PREFERENCE_PASSWORD            = "password_usuario_shared_preference";
        private static string SHARED_PREFERENCE_USERID              = "id_usuario_shared_preference";
        private static string SHARED_PREFERENCE_SUCURSALID          = "id_sucursal_shared_preference";


        public static void guardarUsuario(string nombre, string pass)
        {
            // This short overload stores id 0 and a null employee name, overwriting whatever an
            // earlier full save wrote.
            guardarUsuario(nombre, pass, 0, null);
        }

        public static void guardarUsuario(string nombre, string pass, Int32 id, string nombreEmpleado)
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            ISharedPreferencesEditor editor = preferences.Edit();
            editor.PutString(SHARED_PREFERENCE_USERNAME, nombre);
            editor.PutString(SHARED_PREFERENCE_EMPLOYEENAME, nombreEmpleado);
            editor.PutString(SHARED_PREFERENCE_PASSWORD, pass);
            editor.PutInt(SHARED_PREFERENCE_USERID, id);
            editor.Commit();
        }

        /// <summary>
        /// The branch id is stored apart from the user data, so saving a user never changes it.
        /// </summary>
        public static void guardarSucursal(Int32 id)
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            ISharedPreferencesEditor editor = preferences.Edit();
            editor.PutInt(SHARED_PREFERENCE_SUCURSALID, id);
            editor.Commit();
        }

        public static bool isSessionLoged()
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            // A session counts as open only while the stored user name has a non-blank character;
            // the password is not checked.
            return !string.IsNullOrWhiteSpace(preferences.GetString(SHARED_PREFERENCE_USERNAME, ""));
        }

        public static Int32 getUserID()
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            return preferences.GetInt(SHARED_PREFERENCE_USERID, 0);
        }

        public static string getUserName()
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            return preferences.GetString(SHARED_PREFERENCE_USERNAME, "");
        }

        public static string getEmployeeName()
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            return preferences.GetString(SHARED_PREFERENCE_EMPLOYEENAME, "");
        }

        public static string getPassword()
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            return preferences.GetString(SHARED_PREFERENCE_PASSWORD, "");
        }

        public static Int32 getSucursalID()
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            return preferences.GetInt(SHARED_PREFERENCE_SUCURSALID, 0);
        }

        /// <summary>
        /// Logout blanks the user name, the password and the user id. The employee name and branch
        /// id stay in place, so getEmployeeName and getSucursalID still return their last values
        /// after logging out.
        /// </summary>
        public static void Logout()
        {
            ISharedPreferences preferences = Application.Context.GetSharedPreferences(SHARED_PREFERENCE_NAME, FileCreationMode.Private);
            ISharedPreferencesEditor editor = preferences.Edit();
            editor.PutString(SHARED_PREFERENCE_USERNAME, "");
            editor.PutString(SHARED_PREFERENCE_PASSWORD, "");
            editor.PutInt(SHARED_PREFERENCE_USERID, 0);
            editor.Commit();
        }

    }
}
