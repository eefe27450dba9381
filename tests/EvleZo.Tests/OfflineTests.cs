/*
 * Covers offline work: copying the server's lists into local tables, switching between online,
 * offline and partial modes, storing orders locally and sending them later, logging out, and the
 * background service. NuevoPedido scripts the whole order wizard for one product row and quantity.
 * Fila finds the recent-orders row whose text shows a given order number, so later steps can open
 * that order. Local state is read back through a fresh DataContext, and the stored mode through
 * ConfiguracionManager.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using EvleZo;
using EvleZo.database;
using EvleZo.utils;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Xunit;
using static EvleZo.Enum.ConfiguracionEnum;

// Offline work, synchronisation, mode switch, logout and the background service.
public class OfflineTests : PruebaEvleZo
{
    /// <summary>A new order for the second client with one product of the list (row of the wizard) and a quantity.</summary>
    static string[] NuevoPedido(int producto, int cantidad) => new[] {
        "tap btAddControlStockTerminadoOrdenPedido", "row listViewListaClientes 1", "tap imageButtonAdd", "row rvMarcas " + producto,
        "tap btn_done", "row ListView_fragment_info_crear_pedido 1", "pick numberPickerCantidadProducto@1 " + cantidad,
        "tap imageButtonDoneListaProductosCrearPedido@1", "tap imageButtonDone" };

    /// <summary>The recent-orders row that shows this order number.</summary>
    static int Fila(string pantalla, string numero) =>
        int.Parse(Regex.Match(pantalla, @"#(\d+) \S+ ""#"" \S+ """ + numero + @"""").Groups[1].Value);

    static DataContext Datos() => new DataContext();

    /// <summary>
    /// The lists are synced before switching to offline, so the offline screens have local data to
    /// show.
    /// </summary>
    void IngresarOffline()
    {
        Ingresar();
        Run("tap menu_sync_listas", "tap menu_offline");
    }

    [Fact]
    public async Task SincronizarListasLlenaLasTablasYMuestraElError()
    {
        bool fallar = false;
        var app = Servidor.Crear(new[] { "--urls=http://127.0.0.1:0" });
        // This middleware runs ahead of the server's own routes and answers the categories sync
        // with status 500 only once the flag is set, so the first sync succeeds and the second
        // fails at categories.
        app.Use(async (c, siguiente) => { if (fallar && c.Request.Path.StartsWithSegments("/synccategorias")) c.Response.StatusCode = 500; else await siguiente(); });
        await app.StartAsync();
        await using var _ = app;
        // Points the app's server URL at this custom server instead of the shared one.
        url = app.Urls.First();
        Ingresar();

        Assert.DoesNotContain("dialog:", Run("tap menu_sync_listas"));
        using (var datos = Datos())
            Assert.Equal(new[] { 6, 4, 12, 9 }, new[] { datos.ConsultarClientes().Count, datos.ConsultarMarcas().Count, datos.ConsultarProductos().Count, datos.ConsultarCategorias().Count });

        fallar = true;
        string pantalla = Run("tap menu_sync_listas");
        Assert.Contains("Ocurrio un error al sincronizar las categorias - ERROR: Error interno del sistema.", pantalla);
        // The progress dialog must be closed even when a sync step fails.
        Assert.DoesNotContain("ProgressDialog", pantalla);
    }

    [Fact]
    public async Task ModoOfflineMuestraLosBorradoresYLeeLasListasLocales()
    {
        Ingresar();
        Run("tap menu_sync_listas");
        // Offline mode lists only local drafts, so server order 1002 disappears; going back online
        // shows it again.
        Assert.DoesNotContain("1002", Run("tap menu_offline"));
        Assert.Equal(MODO_OFFLINE, ConfiguracionManager.obtenerConfiguracion().Modo);
        Assert.Contains("1002", Run("tap menu_online"));
        Assert.Equal(MODO_ONLINE, ConfiguracionManager.obtenerConfiguracion().Modo);

        Run("tap menu_offline");
        // With the server stopped, the clients, brands, categories and products must come from the
        // tables filled by the earlier sync.
        await servidor.StopAsync();
        Assert.Contains("Construcciones del Oeste", Run("tap btAddControlStockTerminadoOrdenPedido"));
        Assert.Contains("Forjador", Run("row listViewListaClientes 1", "tap action_agregar_producto_por_marca"));
        Assert.Contains("Electricidad", Run("back", "tap action_agregar_producto_por_categoria"));
        string pantalla = Run("back", "tap imageButtonAdd", "search tor");
        Assert.Contains("Destornillador Phillips PH2", pantalla);
        Assert.DoesNotContain("Martillo", pantalla);
        // A pull to refresh brings back products that the current search had hidden.
        Assert.Contains("Martillo", Run("pull refresher"));
    }

    [Fact]
    public void PedidoOfflineSeGuardaLocalSeReabreSeAnulaYSeEnvia()
    {
        IngresarOffline();
        Run(NuevoPedido(1, 5));
        string pantalla = Run(NuevoPedido(2, 3));
        using (var datos = Datos())
            Assert.All(datos.ConsultarUltimosPedidos(), u => Assert.True(u.ParaSincronizar));

        // Offline orders carry local numbers 1, 2 and 3. Order 1 is reopened to check its quantity
        // and is then cancelled.
        pantalla = Run("row lwListaPedidos " + Fila(pantalla, "1"));
        Assert.Contains("\"Tornillo autorroscante 8 x 25 mm\" [textViewCantidadProductoPedido] \"5\"", pantalla);
        Run("tap action_anular_pedido");
        pantalla = Run(NuevoPedido(3, 1));
        Run("row lwListaPedidos " + Fila(pantalla, "2"), "tap action_enviar_pedido");
        using (var datos = Datos())
            Assert.Equal("3", Assert.Single(datos.ConsultarPedidos()).Numero);
        // The sent offline order appears online under server number 1003.
        Assert.Matches(@"""1003"" \S+ ""Pinturería Los Colores"".*""ENVIADO""", Run("tap menu_online"));
    }

    [Fact]
    public void SincronizarPedidosLosEnviaYMuestraElRechazo()
    {
        IngresarOffline();
        Run(NuevoPedido(1, 5));
        Run("tap menu_sync_pedidos");
        using (var datos = Datos())
            Assert.Empty(datos.ConsultarUltimosPedidos());
        Assert.Matches(@"""1003"".*""ENVIADO""", Run("tap menu_online"));

        Run("tap menu_offline");
        Run(NuevoPedido(1, 5));
        // A quantity of 50 is more than the stock, so the sync rejects this order and reports it
        // by its local Id 2.
        Run(NuevoPedido(4, 50));
        string pantalla = Run("tap menu_sync_pedidos");
        Assert.Contains("Ocurrio un error al sincronizar el pedido de Id 2 - ERROR: No hay stock para el producto: Martillo carpintero 500 g", pantalla);
        // Once the rejected order is cancelled, the next sync finishes without a dialog and
        // empties the local orders.
        Run("ok", "row lwListaPedidos " + Fila(pantalla, "2"), "tap action_anular_pedido");
        pantalla = Run("tap menu_sync_pedidos");
        Assert.DoesNotContain("dialog:", pantalla);
        using (var datos = Datos())
            Assert.Empty(datos.ConsultarPedidos());
        // Exactly one new server order, 1004, appears, because the cancelled order is never sent.
        Assert.Single(Regex.Matches(Run("tap menu_online"), "\"1004\""));
    }

    [Fact]
    public void ConfiguracionYCerrarSesion()
    {
        Ingresar();
        Assert.Contains("== ConfiguracionActivity", Run("tap menu_settings"));
        Assert.Contains("== LoginActivity", Run("back", "tap menu_logout"));
        // Logout resets the stored user id to 0 and clears the cached recent orders, so a later
        // start goes to login.
        Assert.Equal(0, SessionManager.getUserID());
        using (var datos = Datos())
            Assert.Empty(datos.ConsultarItemListaUltimosPedidos());

        Android.Device.Reset();
        Assert.Contains("== LoginActivity", Iniciar());
    }

    [Fact]
    public void ModoParcialRefrescaLosProductosYGuardaLosPedidosLocales()
    {
        Ingresar();
        // Index 0 of the online-type spinner selects the partial mode under test.
        Run("tap menu_sync_listas", "tap menu_settings", "pick tipoModoOnlineSpinner 0", "tap left_back_action_bar");
        // All but the last four wizard steps are run, which stops on the product row so its stock,
        // refreshed from the server, can be read.
        Assert.Contains("[textViewStockItemProductoPedido] \"40\"", Run(NuevoPedido(3, 5).SkipLast(4).ToArray()));

        string pantalla = Run(NuevoPedido(3, 5).TakeLast(4).ToArray());
        pantalla = Run("row lwListaPedidos " + Fila(pantalla, "1003"), "tap action_enviar_pedido");
        pantalla = Run("row lwListaPedidos " + Fila(pantalla, "1002"), "tap action_anular_pedido");
        Assert.DoesNotContain("1002", pantalla);
        // The local table ends with only 1003 as sent, because cancelling 1002 drops it.
        using (var datos = Datos())
            Assert.Equal("1003 ENVIADO", string.Join(",", datos.ConsultarUltimosPedidos().Select(u => u.Numero + " " + u.Estado)));
    }

    [Fact]
    public void ServicioSeIniciaYSeVinculaConElIntervaloConfigurado()
    {
        Ingresar();
        using (var datos = Datos())
        {
            var configuracion = datos.ConsultarConfiguracion()[0];
            // A sync interval of 1 is stored before the restart, so the service that MainActivity
            // binds to fires quickly.
            configuracion.TiempoEsperaSincronizacion = 1;
            datos.Actualizar(configuracion);
        }
        Android.Device.Reset();
        Iniciar();

        Assert.True(((MainActivity)Android.Device.Current).isBound);
        MainActivity.binder.obtenerServicio().activarService();
        // This wait gives the service, activated by hand through the binder, time to post its
        // notification.
        Thread.Sleep(2500);
        Assert.Contains("notification 0: \"Test\" \"Notificacion del servicio\"", Android.Device.Screen());
    }
}
