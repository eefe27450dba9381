/*
 * Pairs an integer product number with its integer stock count.
 */
namespace EvleZo.dtos
{
    public class StockProductoDTO
    {
        public int Numero { get; set; }
        public int Stock { get; set; }
       
        public StockProductoDTO()
        { }
        
    }
}
