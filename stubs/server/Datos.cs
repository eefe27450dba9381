// Stand-in for the EvleZo back-end server: the shape of its seed data (datos.json) and of the orders it keeps.
public static partial class Servidor
{
    class Datos
    {
        public string VersionMinima { get; set; }
        public List<Sucursal> Sucursales { get; set; }
        public List<Empleado> Empleados { get; set; }
        public List<Cliente> Clientes { get; set; }
        public List<Marca> Marcas { get; set; }
        public List<Categoria> Categorias { get; set; }
        public List<Producto> Productos { get; set; }
        public List<Pedido> Pedidos { get; set; } = new List<Pedido>();
    }

    record Sucursal(int Id, string Nombre);

    record Empleado(int Id, string Usuario, string Password, string NombreEmpleado);

    record Cliente(int IdCliente, int Numero, string Nombre, string Documento, string Telefono, string Direccion, string ZonaRadio)
    {
        public int Id => IdCliente;
    }

    record Marca(int IdMarca, string Nombre)
    {
        public int Id => IdMarca;
    }

    record Categoria(int IdCategoria, int IdCategoriaPadre, string Nombre);

    // Stock: cantidad por Id de sucursal.
    record Producto(int IdProducto, long Numero, string Nombre, int IdMarca, int IdCategoria,
                    double PrecioUnitarioPesos, double PrecioUnitarioDolares, int ControlStock, Dictionary<int, double> Stock);

    // Pedido guardado; también lee el jdata (PedidoTemporal) que manda la app.
    class Pedido
    {
        public int Id { get; set; }
        public string Numero { get; set; }
        public string Fecha { get; set; }
        public int IdCliente { get; set; }
        public int IdEmpleado { get; set; }
        public int SucursalId { get; set; }
        public int TipoMonedaId { get; set; }
        public string Estado { get; set; }
        public string Observacion { get; set; }
        public string FechaEntrega { get; set; }
        public string FechaCreacion { get; set; }
        public string FechaUltimaModificacion { get; set; }
        public List<Linea> Productos { get; set; }
    }

    record Linea(int IdProducto, double Cantidad);

    // Cuerpo de /porductosporid (ListaIdProductosDTO).
    record ListaIds(int idMoneda, int idSucursal, int idPedido, List<int> ids);
}
