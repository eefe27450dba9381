/*
 * Holds one product line: identifiers, name and brand, requested quantity, stock, control-stock
 * code as an int, and unit prices in general, pesos and dollars.
 */
namespace EvleZo.dtos
{
    class ItemProductoDTO
    {
        public int Id { get; set; }

        public int IdProducto { get; set; }

        public string Numero { get; set; }

        public string Nombre { get; set; }

        public int Cantidad { get; set; }

        public int Stock { get; set; }

        public float PrecioUnitario { get; set; }

        public string NombreMarca { get; set; }

        public int ControlStock { get; set; }

        public float PrecioUnitarioPesos { get; set; }

        public float PrecioUnitarioDolares { get; set; }
    }
}
