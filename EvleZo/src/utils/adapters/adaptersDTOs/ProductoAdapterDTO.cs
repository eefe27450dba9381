/*
 * Wraps cached products and categories as list rows for the product list, and wraps products for
 * order lines. Each wrapper carries the selection and display flags that the adapters read.
 */
using EvleZo.cache;
using EvleZo.cache.selecionarproducto;

namespace EvleZo.utils.adapters.adaptersDTOs
{
    public class ProductoAdapterDTO
    {
        public bool estaSeleccionado { get; set; }

        public ItemElementoAdapterDTO elemento { get;  set; }

        /// <summary>
        /// Copies the product's fields into a new ItemProductoAdapterDTO. IdProducto fills both Id
        /// and IdProducto, and the row starts unselected.
        /// </summary>
        public ProductoAdapterDTO(ItemProducto p)
        {
            estaSeleccionado = false;
            elemento = new ItemProductoAdapterDTO
            {
                Id = p.IdProducto,
                Nombre = p.Nombre,
                Numero = p.Numero,
                ContolarStock = p.ControlStock,
                IdProducto = p.IdProducto,
                PrecionUnitario = p.PrecioUnitario,
                Stock = p.Stock,
                PrecioUnitarioDolares = p.PrecioUnitarioDolares,
                PrecioUnitarioPesos = p.PrecioUnitarioPesos
            };
        }
        /// <summary>
        /// Keeps only the category id and name. The category subtype makes GetItemViewType treat
        /// the row as a category header.
        /// </summary>
        public ProductoAdapterDTO(ItemCategoria c)
        {
            estaSeleccionado = false;
            elemento = new ItemCategoriaAdapterDTO
            {
                Id = c.IdCategoria,
                Nombre = c.Nombre
            };
        }
    }

    public class ProductoPedidoAdapterDTO
    {
        public bool estaExpandido { get; set; }

        public bool estaSeleccionado { get; set; }

        public bool sobrepasaStock { get; set; }

        public bool mostrarDecimales { get; set; }

        public float cantidadSeleccionada { get; set; }
        /// <summary>
        /// The constructor does not set cantidadSeleccionada or sobrepasaStock, so they start at 0
        /// and false.
        /// </summary>
        public ItemProducto productoPedido { get; set; }

        public ProductoPedidoAdapterDTO(ItemProducto p)
        {
            estaExpandido = false;
            productoPedido = p;
            estaSeleccionado = false;
            mostrarDecimales = false;
        }
    }

}
