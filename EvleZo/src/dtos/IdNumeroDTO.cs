/*
 * Pairs an integer id with a number held as text.
 */
namespace EvleZo.dtos
{
    public class IdNumeroDTO
    {
        public int Id { get; set; }
        public string Numero { get; set; }

        public IdNumeroDTO()
        { }
        
    }
}
