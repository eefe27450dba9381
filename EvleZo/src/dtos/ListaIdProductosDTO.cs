/*
 * Bundles a list of integer product ids with the currency, sucursal and order ids.
 */
using System.Collections.Generic;

namespace EvleZo.dtos {
    public class ListaIdProductosDTO {
        public int idMoneda { get; set; }
        public int idSucursal { get; set; }
        public int idPedido { get; set; }
        public List<int> ids { get; set; }
    }
}
