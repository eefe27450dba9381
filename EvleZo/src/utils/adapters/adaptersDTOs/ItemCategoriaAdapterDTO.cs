/*
 * Defines the list element shapes: a base with Id and Nombre, a category subtype that adds
 * nothing, and a product subtype with number, stock and prices in two currencies. ProductosAdapter
 * picks the row layout by which subtype an element is.
 */
namespace EvleZo.utils.adapters.adaptersDTOs
{
	public class ItemCategoriaAdapterDTO : ItemElementoAdapterDTO
	{
		public ItemCategoriaAdapterDTO()
		{
		}

	}

	public class ItemElementoAdapterDTO
	{
		public int Id { get; set; }
		public string Nombre { get; set; }

	}

	public class ItemProductoAdapterDTO : ItemElementoAdapterDTO
	{
		public long Numero { get; set; }
		public long IdProducto { get; set; }
		public int ContolarStock { get; set; }
		public float PrecionUnitario { get; set; }
		public float Stock { get; set; }
		public float PrecioUnitarioPesos { get; set; }
		public float PrecioUnitarioDolares { get; set; }
	}
}
