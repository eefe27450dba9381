// Stand-in for the EvleZo back-end server: the endpoints the app calls, answered from datos.json and the orders kept in memory.
using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public static partial class Servidor
{
    const string BORRADOR = "BORRADOR", ENVIADO = "ENVIADO", ANULADO = "ANULADO";
    const int REGISTROS_POR_PAGINA = 5;

    public static WebApplication Crear(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.ConfigureHttpJsonOptions(o =>
        {
            o.SerializerOptions.PropertyNamingPolicy = null;
            o.SerializerOptions.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
        });
        var app = builder.Build();

        // Cada instancia lee su propia copia de los datos; los pedidos viven en memoria.
        var datos = JsonSerializer.Deserialize<Datos>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datos.json")), JsonSerializerOptions.Web);
        var versionMinima = app.Configuration["VersionMinima"] ?? datos.VersionMinima;
        var cerrojo = new SemaphoreSlim(1);
        app.Use(async (contexto, siguiente) =>
        {
            await cerrojo.WaitAsync();
            try { await siguiente(); } finally { cerrojo.Release(); }
        });

        Producto producto(int id) => datos.Productos.Find(p => p.IdProducto == id);
        Pedido pedido(int id) => datos.Pedidos.Find(p => p.Id == id);
        Cliente cliente(int id) => datos.Clientes.Find(c => c.IdCliente == id);

        // Stock de la sucursal menos lo reservado por los pedidos enviados, sin contar el pedido consultado.
        double disponible(Producto p, int idSucursal, int idPedido) => Math.Max(0, p.Stock.GetValueOrDefault(idSucursal)
            - datos.Pedidos.Where(o => o.Estado == ENVIADO && o.SucursalId == idSucursal && o.Id != idPedido)
                           .SelectMany(o => o.Productos).Where(l => l.IdProducto == p.IdProducto).Sum(l => l.Cantidad));

        // Forma de ItemProducto; con enteros, la de ItemProductoDTO (Cantidad y Stock int).
        object itemProducto(Producto p, int idMoneda, int idSucursal, int idPedido, bool enteros = false)
        {
            double cantidad = pedido(idPedido)?.Productos.Where(l => l.IdProducto == p.IdProducto).Sum(l => l.Cantidad) ?? 0;
            double stock = disponible(p, idSucursal, idPedido);
            return new
            {
                Id = p.IdProducto, p.IdProducto, p.Numero, p.Nombre,
                Cantidad = enteros ? (object)(int)cantidad : cantidad,
                Stock = enteros ? (object)(int)stock : stock,
                PrecioUnitario = idMoneda == 2 ? p.PrecioUnitarioDolares : p.PrecioUnitarioPesos,
                p.PrecioUnitarioPesos, p.PrecioUnitarioDolares, p.IdMarca,
                NombreMarca = datos.Marcas.Find(m => m.IdMarca == p.IdMarca)?.Nombre ?? "",
                p.ControlStock, p.IdCategoria, TipoProducto = 0
            };
        }

        object itemCategoria(Categoria c, int idMarca, IEnumerable<object> productos) => new
        {
            Id = c.IdCategoria, c.IdCategoria, c.IdCategoriaPadre, c.Nombre, IdMarca = idMarca,
            EsHoja = !datos.Categorias.Exists(h => h.IdCategoriaPadre == c.IdCategoria), TipoCategoria = 0, Productos = productos
        };

        IEnumerable<object> porCategoria(IEnumerable<Producto> productos, int idMarca, Func<Producto, object> item) =>
            productos.GroupBy(p => p.IdCategoria).Select(g => itemCategoria(datos.Categorias.Find(c => c.IdCategoria == g.Key), idMarca, g.Select(item).ToList())).ToList();

        // TotalPaginas es el total de registros: así termina el ciclo de la app.
        object pagina<T>(List<T> todos, int numero) => new { TotalPaginas = todos.Count, Jdata = todos.Skip(numero * REGISTROS_POR_PAGINA).Take(REGISTROS_POR_PAGINA) };

        IResult validar(Pedido j)
        {
            if (j.Productos == null || j.Productos.Count == 0) return Error("facturas_articulo_requerido");
            var ids = j.Productos.Where(l => producto(l.IdProducto) == null).Select(l => l.IdProducto).ToList();
            if (ids.Count > 0) return Error("producto_no_existe", ids);
            ids = j.Productos.Where(l => producto(l.IdProducto).ControlStock is 2 or 3 && l.Cantidad > disponible(producto(l.IdProducto), j.SucursalId, j.Id))
                             .Select(l => l.IdProducto).ToList();
            return ids.Count > 0 ? Error("productos_sin_stock", ids) : null;
        }

        // Crea (Id 0) o reemplaza un borrador; el servidor asigna Id, Numero y Fecha.
        IResult guardar(Pedido j, string estado)
        {
            var anterior = pedido(j.Id);
            if (j.Id != 0 && anterior == null) return Results.NotFound();
            if (anterior != null && anterior.Estado != BORRADOR) return Error("estado_pedido_invalido");
            var error = validar(j);
            if (error != null) return error;
            j.Id = anterior?.Id ?? datos.Pedidos.Select(o => o.Id).DefaultIfEmpty().Max() + 1;
            j.Numero = anterior?.Numero ?? (1000 + j.Id).ToString();
            j.Fecha = anterior?.Fecha ?? DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
            j.IdEmpleado = anterior?.IdEmpleado ?? j.IdEmpleado;
            j.Estado = estado;
            datos.Pedidos.Remove(anterior);
            datos.Pedidos.Add(j);
            return Results.Json(new { j.Id, j.Numero });
        }

        async Task<Pedido> leerPedido(HttpRequest r) => JsonSerializer.Deserialize<Pedido>((await r.ReadFormAsync())["jdata"].ToString(), JsonSerializerOptions.Web);
        async Task<Pedido> pedidoDelFormulario(HttpRequest r) => int.TryParse((await r.ReadFormAsync())["Id"], out var id) ? pedido(id) : null;

        // Credenciales Basic de la sesión (usuario y contraseña del empleado, como las manda HttpUtils).
        bool autorizado(HttpContext c)
        {
            var cabecera = c.Request.Headers.Authorization.ToString();
            if (!cabecera.StartsWith("Basic ")) return false;
            string par;
            try { par = Encoding.UTF8.GetString(Convert.FromBase64String(cabecera.Substring(6))); }
            catch (FormatException) { return false; }
            int i = par.IndexOf(':');
            return i >= 0 && datos.Empleados.Exists(e => e.Usuario == par.Substring(0, i) && e.Password == par.Substring(i + 1));
        }

        // Sin sesión: se llaman antes del login.
        app.MapPost("/version", async (HttpRequest r) =>
        {
            string version = (await r.ReadFormAsync())["version"];
            return new { result = Version.TryParse(Completa(version), out var enviada) && enviada >= Version.Parse(Completa(versionMinima)) };
        });
        app.MapGet("/login/{usuario}/{password}", (string usuario, string password) =>
        {
            var e = datos.Empleados.Find(x => x.Usuario == usuario && x.Password == password);
            return new { Id = e?.Id ?? 0, NombreEmpleado = e?.NombreEmpleado };
        });
        app.MapGet("/puntosdeventa", () => datos.Sucursales);

        var g = app.MapGroup("").AddEndpointFilter(async (contexto, siguiente) =>
            autorizado(contexto.HttpContext) ? await siguiente(contexto) : Results.Unauthorized());

        g.MapGet("/ProbarConexion.php", () => new { Status = "OK" });
        g.MapGet("/Usuarios.php", () => datos.Empleados.Select(e => new { e.Id, e.Usuario, e.NombreEmpleado }));

        g.MapGet("/ultimospedidos/{idEmpleado:int}", (int idEmpleado) => datos.Pedidos
            .Where(o => o.IdEmpleado == idEmpleado && o.Estado != ANULADO).OrderByDescending(o => o.Id)
            .Select(o => new
            {
                o.Id, IdPedido = o.Id, o.Numero, o.Fecha, NombreCliente = cliente(o.IdCliente)?.Nombre ?? "",
                NombreUsuario = datos.Empleados.Find(e => e.Id == o.IdEmpleado)?.NombreEmpleado ?? "", o.Estado, ParaSincronizar = false
            }).ToList());
        g.MapGet("/pedido/{id:int}", (int id) => pedido(id) is Pedido p ? Results.Json(new
        {
            p.Id, IdPedido = p.Id, p.Numero, p.Fecha, p.IdCliente, NombreCliente = cliente(p.IdCliente)?.Nombre ?? "",
            DocumentoCliente = cliente(p.IdCliente)?.Documento ?? "", p.TipoMonedaId, p.SucursalId, p.Observacion, p.FechaEntrega, p.Estado,
            Productos = p.Productos.Select(l => itemProducto(producto(l.IdProducto), p.TipoMonedaId, p.SucursalId, p.Id)).ToList()
        }) : Results.NotFound());
        g.MapPost("/guardarpedido", async (HttpRequest r) => guardar(await leerPedido(r), BORRADOR));
        // Pedido hecho sin conexión: su Id es local del teléfono; se crea ya enviado.
        g.MapPost("/syncpedidos", async (HttpRequest r) =>
        {
            var j = await leerPedido(r);
            j.Id = 0;
            return guardar(j, ENVIADO);
        });
        g.MapPost("/enviarpedido", async (HttpRequest r) =>
        {
            var p = await pedidoDelFormulario(r);
            if (p == null) return Results.NotFound();
            if (p.Estado != BORRADOR) return Error("estado_pedido_invalido");
            var error = validar(p);
            if (error != null) return error;
            p.Estado = ENVIADO;
            return Results.Json(new { result = true });
        });
        g.MapPost("/anularpedido", async (HttpRequest r) =>
        {
            var p = await pedidoDelFormulario(r);
            if (p == null) return Results.NotFound();
            if (p.Estado != BORRADOR) return Error("estado_pedido_invalido");
            p.Estado = ANULADO;
            return Results.Json(new { result = true });
        });

        g.MapGet("/cliente/{id:int}", (int id) => cliente(id) is Cliente c ? Results.Json(c) : Results.NotFound());
        g.MapGet("/clientes/{texto}", (string texto) => datos.Clientes
            .Where(c => c.Nombre.Contains(texto, StringComparison.OrdinalIgnoreCase) || (int.TryParse(texto, out var n) && c.Numero == n)).ToList());
        g.MapGet("/marcas", () => datos.Marcas);

        g.MapGet("/productos/{texto}/{idMoneda:int}/{idSucursal:int}/{idPedido:int}", (string texto, int idMoneda, int idSucursal, int idPedido) => datos.Productos
            .Where(p => p.Numero.ToString().Contains(texto) || p.Nombre.Contains(texto, StringComparison.OrdinalIgnoreCase))
            .Select(p => itemProducto(p, idMoneda, idSucursal, idPedido)).ToList());
        g.MapPost("/porductosporid", (ListaIds l) =>
        {
            var faltan = l.ids.Where(id => producto(id) == null).ToList();
            return faltan.Count > 0 ? Error("producto_no_existe", faltan)
                : Results.Json(l.ids.Select(id => itemProducto(producto(id), l.idMoneda, l.idSucursal, l.idPedido)).ToList());
        });
        g.MapGet("/productospormarca/{idMarca:int}/{idMoneda:int}/{idSucursal:int}/{idPedido:int}", (int idMarca, int idMoneda, int idSucursal, int idPedido) =>
            porCategoria(datos.Productos.Where(p => p.IdMarca == idMarca), idMarca, p => itemProducto(p, idMoneda, idSucursal, idPedido, true)));
        g.MapGet("/productosporcategoria/{idCategoria:int}/{idMoneda:int}/{idSucursal:int}/{idPedido:int}", (int idCategoria, int idMoneda, int idSucursal, int idPedido) => datos.Productos
            .Where(p => p.IdCategoria == idCategoria).Select(p => itemProducto(p, idMoneda, idSucursal, idPedido)).ToList());
        // Productos habituales: los de los pedidos guardados del cliente (no anulados).
        g.MapGet("/productosporcliente/{idCliente:int}/{idMoneda:int}/{idSucursal:int}/{idPedido:int}", (int idCliente, int idMoneda, int idSucursal, int idPedido) =>
        {
            var ids = datos.Pedidos.Where(o => o.IdCliente == idCliente && o.Estado != ANULADO).SelectMany(o => o.Productos).Select(l => l.IdProducto).ToHashSet();
            return porCategoria(datos.Productos.Where(p => ids.Contains(p.IdProducto)), 0, p => itemProducto(p, idMoneda, idSucursal, idPedido));
        });
        g.MapGet("/stockproducto/{idProducto:int}/{idPedido:int}/{idSucursal:int}", (int idProducto, int idPedido, int idSucursal) =>
            producto(idProducto) is Producto p ? Results.Json(new { Numero = (int)p.Numero, Stock = (int)disponible(p, idSucursal, idPedido) })
                : Error("producto_no_existe", [idProducto]));

        g.MapGet("/categorias", () => datos.Categorias.Where(c => c.IdCategoriaPadre == 0).Select(c => itemCategoria(c, 0, [])).ToList());
        g.MapGet("/categorias/{idCategoria:int}", (int idCategoria) => datos.Categorias.Where(c => c.IdCategoriaPadre == idCategoria).Select(c => itemCategoria(c, 0, [])).ToList());

        g.MapGet("/syncclientes/{numero:int}", (int numero) => pagina(datos.Clientes, numero));
        g.MapGet("/syncmarcas/{numero:int}", (int numero) => pagina(datos.Marcas, numero));
        g.MapGet("/syncproductos/{numero:int}/{idMoneda:int}/{idSucursal:int}", (int numero, int idMoneda, int idSucursal) =>
            pagina(datos.Productos.Select(p => itemProducto(p, idMoneda, idSucursal, 0)).ToList(), numero));
        g.MapGet("/synccategorias/{numero:int}", (int numero) => pagina(datos.Categorias.Select(c => itemCategoria(c, 0, [])).ToList(), numero));

        return app;
    }

    // Cuerpo 400 que la app mapea con ExceptionEnum; "productos" solo cuando hay ids.
    static IResult Error(string codigo, List<int> productos = null) =>
        Results.Json(productos == null ? (object)new { codigo } : new { codigo, productos }, statusCode: 400);

    // "1" se compara como "1.0".
    static string Completa(string version) => version != null && !version.Contains('.') ? version + ".0" : version;
}
