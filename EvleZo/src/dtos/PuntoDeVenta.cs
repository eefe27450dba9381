/*
 * A point of sale identified by an integer id and a name.
 */
namespace EvleZo.dtos
{
    public class PuntoDeVenta
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
    }
}
