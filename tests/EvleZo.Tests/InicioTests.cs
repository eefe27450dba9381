/*
 * Drives the app's start-up through scripted screen commands and checks both the returned screen
 * text and the single stored settings row. Each test starts the app with Iniciar, sends tap, type,
 * pick and hold commands through Run, and reads the text that comes back. Android.Device.Reset
 * between steps simulates a later launch that keeps the stored session, so the second Iniciar
 * shows what a returning user gets. Other tests stop the shared server or point the app at a
 * second server with a raised minimum version.
 */
using System.Linq;
using System.Threading.Tasks;
using EvleZo.database;
using Xunit;

// EvleZo builds and starts (first start, settings, login, next start).
public class InicioTests : PruebaEvleZo
{
    [Fact]
    public void PrimerInicioCreaLaConfiguracionYAbreElLoginSinUrl()
    {
        // A first launch with no URL lands on the login screen with a warning, yet a settings row
        // already exists.
        string pantalla = Iniciar();

        Assert.Contains("== LoginActivity", pantalla);
        Assert.Contains("Debe configurar el parametro URL.", pantalla);
        using (var contexto = new DataContext())
            Assert.Single(contexto.ConsultarConfiguracion());
    }

    [Fact]
    public void ConfiguracionSeGuardaEnUnaFilaYSeVuelveAMostrar()
    {
        Iniciar();
        // The bad values typed into the two count fields must end up stored as 1, and timeout
        // index 0 must map to 5 seconds, as checked below.
        Run("ok", "hold logo_img", "type url " + url, "pick tipoCambioSpinner 1", "pick mostrarPreciosSpinner 1",
            "pick tiempoEsperaInactividadSpinner 0", "type cantidadRequest x", "type cantidadProductos ");
        Assert.Contains("== LoginActivity", Run("tap left_back_action_bar"));

        // Holding the logo reopens the settings screen, which must read back the saved row rather
        // than defaults.
        string pantalla = Run("hold logo_img");
        Assert.Contains("[url] EditText \"" + url + "\"", pantalla);
        Assert.Contains("[tipoCambioSpinner] Spinner \"US$\"", pantalla);
        Assert.Contains("[mostrarPreciosSpinner] Spinner \"No Mostrar\"", pantalla);
        Assert.Contains("[tiempoEsperaInactividadSpinner] Spinner \"5 segundos\"", pantalla);
        using (var contexto = new DataContext())
        {
            var configuracion = Assert.Single(contexto.ConsultarConfiguracion());
            Assert.Equal(1, configuracion.CantidadRequest);
            Assert.Equal(1, configuracion.CantidadProductos);
            Assert.Equal(5, configuracion.TiempoEsperaInactividad);
        }
    }

    [Fact]
    public void LoginPideLosCamposRechazaLaClaveYAbreLosPedidos()
    {
        Iniciar();
        // Leaving settings with a URL set loads the branches into the login spinner, with the
        // first one preselected.
        string pantalla = Run("ok", "hold logo_img", "type url " + url, "tap left_back_action_bar");
        Assert.Contains("<*0 Casa Central | 1 Sucursal Norte | 2 Sucursal Sur>", pantalla);

        Assert.Contains("Los campos Usuario, Password y Sucursal son requeridos.", Run("tap loginButton"));
        Assert.Contains("Usuario o contraseña incorrecto.",
            Run("ok", "type usernameEditText jperez", "type passwordEditText mala", "tap loginButton"));
        // The password reaches the server whole, "#" included.
        Assert.Contains("Usuario o contraseña incorrecto.", Run("ok", "type passwordEditText 1234#", "tap loginButton"));

        pantalla = Run("ok", "type passwordEditText 1234", "tap loginButton");
        Assert.Contains("== MainActivity", pantalla);
        Assert.Contains("1002", pantalla);
        Assert.Contains("1001", pantalla);
    }

    [Fact]
    public void SiguienteInicioConSesionAbreLosPedidos()
    {
        Ingresar();
        // Only the screens are reset; the stored session stays, so the next start skips login.
        Android.Device.Reset();

        Assert.Contains("== MainActivity", Iniciar());
    }

    [Fact]
    public async Task SinServidorOfreceElModoOffline()
    {
        Ingresar();
        Android.Device.Reset();
        await servidor.StopAsync();

        Assert.Contains("No se pudo conectar con el servidor, desea pasar a modo offline?", Iniciar());
        Assert.Contains("== MainActivity", Run("ok"));
        // Answering ok must store offline mode in the settings, not only open the orders screen.
        Assert.Equal(EvleZo.Enum.ConfiguracionEnum.MODO_OFFLINE, EvleZo.utils.ConfiguracionManager.obtenerConfiguracion().Modo);
    }

    [Fact]
    public async Task AppMasViejaQueElMinimoDelServidorPideActualizar()
    {
        await using var nuevo = await IniciarServidor("--VersionMinima=9.0");
        Iniciar();
        // The second server's URL is saved, so the next start checks the app version against that
        // server's minimum.
        Run("ok", "hold logo_img", "type url " + nuevo.Urls.First(), "tap left_back_action_bar");
        Android.Device.Reset();

        Assert.Contains("Se necesita actualizar la aplicacion.", Iniciar());
    }
}
