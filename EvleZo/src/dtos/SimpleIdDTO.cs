/*
 * Wraps a single integer id in an object of its own.
 */
namespace EvleZo.dtos
{
    public class SimpleIdDTO
    {
        public int Id { get; set; }

        public SimpleIdDTO()
        { }
        
    }
}
