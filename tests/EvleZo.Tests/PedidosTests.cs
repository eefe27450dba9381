/*
 * Exercises online order handling end to end: the recent-orders list, the new-order wizard with
 * client, date and currency, adding products by search, brand, category and client history,
 * quantities against stock, saving, observations, client details, sending and cancelling.
 * NuevoPedido sets up a fresh install with extra settings commands, logs in and opens the wizard
 * on a searched client. AgregarHerramientas and Cantidad are scripted steps that several tests
 * reuse. Post calls the server directly with Basic authentication, acting as another device whose
 * changes the app must pick up or collide with.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

// Orders work end to end in EvleZo, online (Total mode).
public class PedidosTests : PruebaEvleZo
{
    const string Productos = "ListView_fragment_info_crear_pedido";

    /// <summary>First start with the given settings, login as jperez, then a new order for the client found by searching for cliente.</summary>
    string NuevoPedido(string cliente, params string[] ajustes)
    {
        Iniciar();
        Run("ok", "hold logo_img", "type url " + url);
        // The extra settings commands run between typing the URL and leaving settings, so they
        // apply on the same settings screen.
        Run(ajustes);
        // A branch is picked before login because login requires user, password and branch.
        Run("tap left_back_action_bar", "type usernameEditText jperez", "type passwordEditText 1234", "pick spnPuntoVenta 0", "tap loginButton");
        return Run("tap btAddControlStockTerminadoOrdenPedido", "search " + cliente, "row listViewListaClientes 0");
    }

    /// <summary>Ticks the given rows of the "Herramientas manuales" category (Martillo, Destornillador, Pinza).</summary>
    static void AgregarHerramientas(params int[] filas)
    {
        Run("tap action_agregar_producto_por_categoria", "row listViewListaCategorias 0", "row listViewListaCategorias 1");
        // Each row tap ticks one product of the category, and done adds every ticked product to
        // the order.
        foreach (int fila in filas) Run("row rvMarcas " + fila);
        Run("tap btn_done");
    }

    static string Cantidad(int fila, int cantidad) =>
        Run("row " + Productos + " " + fila, "pick numberPickerCantidadProducto@" + fila + " " + cantidad, "tap imageButtonDoneListaProductosCrearPedido@" + fila);

    /// <summary>A form POST to the server, as another device makes it.</summary>
    async Task<string> Post(string credenciales, string ruta, string campo, string valor)
    {
        using var http = new HttpClient();
        // Basic credentials are the user:password text as UTF-8 bytes, base64 encoded.
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(credenciales)));
        var respuesta = await http.PostAsync(url + ruta, new FormUrlEncodedContent(new Dictionary<string, string> { [campo] = valor }));
        // A non-success status throws, so a refused server change fails the test instead of
        // passing silently.
        respuesta.EnsureSuccessStatusCode();
        return await respuesta.Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task UltimosPedidosSeListanFiltranRefrescanYAbren()
    {
        Assert.Contains("[linearLayoutListaPedidosVacia]", Ingresar("mgomez", "clave"));
        string pantalla = Run("tap menu_logout", "type usernameEditText jperez", "type passwordEditText 1234", "pick spnPuntoVenta 0", "tap loginButton");
        // Newer orders come first: the position of 1002 must lie between 0 and the position of
        // 1001, and a missing 1002 gives -1, which fails.
        Assert.InRange(pantalla.IndexOf("\"1002\""), 0, pantalla.IndexOf("\"1001\""));

        pantalla = Run("search 1");
        Assert.Contains("\"1001\"", pantalla);
        Assert.DoesNotContain("\"1002\"", pantalla);

        Run("search ");
        // Order 2 is cancelled and a new order is saved on the server without the app knowing;
        // only the pull refresh below may reveal both changes.
        await Post("jperez:1234", "/anularpedido", "Id", "2");
        await Post("jperez:1234", "/guardarpedido", "jdata", "{\"IdCliente\":3,\"SucursalId\":1,\"TipoMonedaId\":1,\"IdEmpleado\":7,\"Productos\":[{\"IdProducto\":4,\"Cantidad\":1}]}");
        Assert.DoesNotContain("\"1002\"", Run("pull swiperefresher"));
        Assert.Contains("\"1003\"", Run("search 3"));
        pantalla = Run("search ");
        // After the refresh, the new 1003 must also sort before 1001.
        Assert.InRange(pantalla.IndexOf("\"1003\""), 0, pantalla.IndexOf("\"1001\""));

        // Opening the older order shows its client, its product quantities and a total with a
        // thousands separator.
        pantalla = Run("row lwListaPedidos 2");
        Assert.Contains("Ferretería El Tornillo - 30-71234567-1", pantalla);
        Assert.Contains("\"Tornillo autorroscante 8 x 25 mm\" [textViewCantidadProductoPedido] \"100\"", pantalla);
        Assert.Contains("\"Tarugo de nylon 8 mm\" [textViewCantidadProductoPedido] \"20\"", pantalla);
        Assert.Contains("[TextView_total_info_crear_pedido] TextView \"16,600.", pantalla);
    }

    [Fact]
    public void NuevoPedidoConClienteFechaYMoneda()
    {
        Ingresar();
        // Before any search, the client list shows its empty layout.
        Assert.Contains("[linearLayoutListaClientesVacia]", Run("tap btAddControlStockTerminadoOrdenPedido"));
        string pantalla = Run("search ferre");
        Assert.Contains("(1 rows)", pantalla);

        pantalla = Run("row listViewListaClientes 0");
        Assert.Contains("\"Nuevo Pedido\"", pantalla);
        Assert.Contains("\"Ferretería El Tornillo - 30-71234567-1\"", pantalla);
        // The order date defaults to today, formatted dd-MM-yyyy.
        Assert.Contains("[TextView_fecha_info_crear_pedido] TextView \"" + DateTime.Now.ToString("dd-MM-yyyy") + "\"", pantalla);

        // Currency index 1 switches the order to US$, so product prices and the header symbol must
        // follow it.
        Run("pick spinner_tipo_cambio_header_info_crear_pedido 1", "tap imageButtonAdd");
        // Going back to the fragment already on top pops nothing.
        Android.Device.Invoke(() => { ((EvleZo.WizardActivity)Android.Device.Current).retroceder("ListaProductosFragment"); return 0; });
        Assert.Contains("[textViewPrecioListaProductos] \"US$0.15\"", Run("search torn"));
        Assert.Contains("[TextView_simbolo_info_crear_pedido] TextView \"US$\"", Run("row rvMarcas 1", "tap btn_done"));

        // The picked client is kept: the list opens with it.
        Assert.Contains("[tvNombre] \"Ferretería El Tornillo\"", Run("back"));
    }

    [Fact]
    public void ProductosSeAgreganPorBusquedaMarcaCategoriaYCliente()
    {
        // Configures a limit of 3 products, so the last addition in this test is refused.
        NuevoPedido("pintu", "type cantidadProductos 3");
        Run("tap imageButtonAdd");
        Assert.Contains("\"Tornillo autorroscante 8 x 25 mm\" [textViewPrecioListaProductos] \"$150\"", Run("search Torn"));
        Run("row rvMarcas 1", "tap btn_done");

        // Brand row 3 opens that brand's categories, with the hand-tools category listed first.
        string pantalla = Run("tap action_agregar_producto_por_marca", "row listViewListaMarcas 3");
        Assert.Contains("#1 [textViewNombreCategoria] \"Herramientas manuales\"", pantalla);
        Assert.Contains("(2 rows)", Run("search Marti"));
        Run("row rvMarcas 1", "tap btn_done");

        // A pull after a search reloads the rows; what is ticked then is what done returns.
        Run("tap action_agregar_producto_por_categoria", "row listViewListaCategorias 0", "row listViewListaCategorias 0", "search Marti", "pull refresher", "row rvMarcas 1");
        // The hammer, already added through the brand, is ticked again, so done warns about
        // duplicates.
        Assert.Contains("Algunos productos ya estan en lista.", Run("tap btn_done"));

        // Adding from the client's history lists products this client ordered before.
        Assert.Contains("\"Esmalte sintético negro 1 l\"", Run("ok", "tap action_agregar_producto_por_usuario"));
        Assert.Contains("(4 rows)", Run("row rvMarcas 2", "tap btn_done"));

        Run("tap imageButtonAdd", "search LED", "row rvMarcas 1");
        pantalla = Run("tap btn_done");
        // One more product would pass the configured limit, so done shows the limit message and
        // the wizard stays open.
        Assert.Contains("La cantidad de productos supera el limite permitido.", pantalla);
        Assert.Contains("== WizardActivity", pantalla);
    }

    [Fact]
    public void CantidadesConStockTotalYBorradoDeFilas()
    {
        NuevoPedido("pintu", "type cantidadProductos 2");
        // With a limit of 2, rows 1 and 2 of hand tools (hammer and screwdriver) fill the order
        // exactly.
        AgregarHerramientas(1, 2);
        // A filter with a null constraint keeps the rows.
        Android.Device.Invoke(() => { ((Android.Widget.IFilterable)Android.Device.Current.FindViewById<Android.Widget.ListView>(EvleZo.Resource.Id.ListView_fragment_info_crear_pedido).Adapter).Filter.InvokeFilter(null); return 0; });

        string pantalla = Run("row " + Productos + " 1");
        // The hammer row shows the branch stock of 8 taken from the server.
        Assert.Contains("[textViewStockItemProductoPedido] \"8\" [textViewPrecioUnitarioItemProductoPedidoLabel] \"Precio unitario: $\"", pantalla);
        // The total changes as soon as the picker moves, before the row is confirmed.
        Assert.Contains("[TextView_total_info_crear_pedido] TextView \"74,000.", Run("pick numberPickerCantidadProducto@1 4"));
        Assert.Contains("\"Martillo carpintero 500 g\" [textViewCantidadProductoPedido] \"4\"", Run("tap imageButtonDoneListaProductosCrearPedido@1"));
        // Setting 2 and going back without confirming keeps the confirmed quantity, so the total
        // does not change.
        Assert.Contains("[TextView_total_info_crear_pedido] TextView \"74,000.", Run("row " + Productos + " 1", "pick numberPickerCantidadProducto@1 2", "back"));

        // A long press reveals the delete button, and deleting drops the screwdriver from the
        // list.
        Assert.Contains("[imageButtonDelete]", Run("holdrow " + Productos + " 2"));
        pantalla = Run("tap imageButtonDelete");
        Assert.Contains("(2 rows)", pantalla);
        Assert.DoesNotContain("Destornillador", pantalla);
    }

    [Fact]
    public async Task FilasRedibujadasConservanStockCantidadYDecimales()
    {
        NuevoPedido("pintu", "type cantidadProductos 5");
        // The screw becomes row 1 and the hammer row 2, and the hammer gets quantity 3.
        Run("tap imageButtonAdd", "search Torn", "row rvMarcas 1", "tap btn_done");
        AgregarHerramientas(1);
        Cantidad(2, 3);

        // The hammer moves into the screw's row view, then back into a new one.
        Assert.Contains("\"Martillo carpintero 500 g\" [textViewStockLabel] \"Stock: \" [textViewStockItemProductoPedido] \"8\"", Run("search Marti", "row " + Productos + " 1"));
        // A broader search redraws the rows again, and the hammer must keep its quantity 3.
        Assert.Contains("[numberPickerCantidadProducto] 3", Run("search o"));

        // Decimal entry chosen on the picker survives a redraw.
        Run("tap imageButtonDoneListaProductosCrearPedido@2", "row " + Productos + " 1", "tap numberPickerCantidadProducto@1");
        // After the redraw, the decimal field shows 0 instead of a value carried over from another
        // row.
        Assert.Contains("[editTextDecimal] \"0\"", Run("search ll"));
        // 2.5 is entered and confirmed on row 1 before another row is opened.
        Run("type editTextDecimal@1 2.5", "tap imageButtonDoneListaProductosCrearPedido@1", "row " + Productos + " 2");

        // With no stock answer, the decimal field still shows its own row's quantity.
        await servidor.StopAsync();
        Assert.Contains("[editTextDecimal] \"2.5\"", Run("row " + Productos + " 1"));
    }

    [Fact]
    public async Task GuardarValidaCantidadesYStockDelServidor()
    {
        NuevoPedido("pintu");
        // An empty order is refused first, then a product with quantity 0.
        Assert.Contains("El pedido debe contener al menos un producto.", Run("tap imageButtonDone"));
        Run("ok");
        AgregarHerramientas(1);
        Assert.Contains("El producto Martillo carpintero 500 g no puede tener cantidad 0.", Run("tap imageButtonDone"));
        Run("ok");
        Cantidad(1, 5);

        // Meanwhile another salesperson sends 4 of the 8 hammers of the branch.
        string otro = await Post("mgomez:clave", "/guardarpedido", "jdata",
            "{\"IdCliente\":3,\"SucursalId\":1,\"TipoMonedaId\":1,\"IdEmpleado\":8,\"Productos\":[{\"IdProducto\":4,\"Cantidad\":4}]}");
        // The send call needs the Id field from the JSON that the save returned.
        await Post("mgomez:clave", "/enviarpedido", "Id", (string)JObject.Parse(otro)["Id"]);

        string pantalla = Run("tap imageButtonDone");
        Assert.Contains("No hay stock para el producto: Martillo carpintero 500 g", pantalla);
        // Saving 5 when only 4 are left fails, and the offending quantity is drawn with the
        // background shown.
        Assert.Contains("[textViewCantidadProductoPedido] \"5\" bg #FFE53935", pantalla);

        Run("ok");
        Cantidad(1, 4);
        pantalla = Run("tap imageButtonDone");
        // With 4 the save succeeds; the order takes number 1004, since the other device's order
        // took 1003, and stays a draft.
        Assert.Contains("[textViewNumeroPedidoItemListaUltimosPedidos] \"1004\"", pantalla);
        Assert.Contains("\"BORRADOR\"", pantalla);
    }

    [Fact]
    public void ObservacionesYFechaDeEntregaSeGuardan()
    {
        NuevoPedido("pintu");
        // The observation and delivery date are entered before any product, to check that they
        // survive adding products and saving.
        Run("tap action_agregar_observacion", "type editTextObservaciones Llamar antes", "type editTextFechaEntrega 20-12-2026", "tap imageButtonDoneObservaciones");
        Assert.Contains("[editTextFechaEntrega] EditText \"20-12-2026\"", Run("tap action_agregar_observacion"));
        Run("back");
        AgregarHerramientas(3);
        Cantidad(1, 1);

        // The saved order is reopened from the list to read the stored values back.
        string pantalla = Run("tap imageButtonDone", "row lwListaPedidos 1", "tap action_agregar_observacion");
        Assert.Contains("[editTextObservaciones] EditText \"Llamar antes\"", pantalla);
        Assert.Contains("[editTextFechaEntrega] EditText \"20-12-2026\"", pantalla);
    }

    [Fact]
    public void DatosDelCliente()
    {
        NuevoPedido("ferre");
        string pantalla = Run("tap action_ver_datos_cliente");
        // Each entry pairs a field id suffix with its expected text and is checked as
        // "[cl_<suffix>] EditText" followed by the quoted text.
        foreach (var campo in new[] { "nombre_input] EditText \"Ferretería El Tornillo", "doc_input] EditText \"30-71234567-1",
            "numero_input] EditText \"501", "direccion_input] EditText \"Av. San Martín 1234", "tel_input] EditText \"011 4555-1234" })
            Assert.Contains("[cl_" + campo + "\"", pantalla);
    }

    [Fact]
    public void EnviarYAnularVuelvenALaListaConElNuevoEstado()
    {
        Ingresar();
        // Cancelling the newest order goes back to the list, where 1002 is gone and 1001 remains.
        string pantalla = Run("row lwListaPedidos 1", "tap action_anular_pedido");
        Assert.DoesNotContain("\"1002\"", pantalla);
        Assert.Contains("\"1001\"", pantalla);

        Run("tap btAddControlStockTerminadoOrdenPedido", "search pintu", "row listViewListaClientes 0", "tap imageButtonAdd", "search LED", "row rvMarcas 1", "tap btn_done");
        Cantidad(1, 2);
        // Sending directly from the wizard stores the order and sends it, so it lists as 1003 with
        // the state ENVIADO.
        pantalla = Run("tap action_enviar_pedido");
        Assert.Contains("[textViewNumeroPedidoItemListaUltimosPedidos] \"1003\"", pantalla);
        Assert.Contains("[textViewEstadoItemListaUltimosPedidos] \"ENVIADO\"", pantalla);
    }

    [Fact]
    public void PreciosOcultosPasanLaMonedaConfiguradaAlAsistente()
    {
        NuevoPedido("pintu", "pick tipoCambioSpinner 1", "pick mostrarPreciosSpinner 1");
        Run("tap imageButtonAdd");
        // Currency index 1 must reach the wizard intent as currency id 2, even with prices hidden.
        Assert.Equal("2", Android.Device.Invoke(() => Android.Device.Current.Intent.GetStringExtra(EvleZo.WizardActivity.ID_MONEDA_PARAM)));
    }
}
