/*
 * Carries a product id, its number and a fractional quantity as a float.
 */
namespace EvleZo.dtos
{
    public class CantidadProductoDTO
    {
        public long IdProducto { get; set; }
        public long Numero { get; set; }
        public float Cantidad { get; set; }

        public CantidadProductoDTO()
        { }

    }
}
