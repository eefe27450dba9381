/*
 * Describes a category or brand entry by ids and name, with the product items listed under it.
 */
using System.Collections.Generic;

namespace EvleZo.dtos
{
    class ItemCategoriaDTO
    {
        public int Id { get; set; }

        public int IdCategoria { get; set; }

        public int IdMarca { get; set; }

        public string Nombre { get; set; }

        public List<ItemProductoDTO> Productos { get; set; }
    }
}
