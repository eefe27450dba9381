/*
 * Status labels: three general states and two order states, draft and sent, which callers match by
 * exact string comparison.
 */
using System;

namespace EvleZo.Enum
{
    public class EstadoEnum
    {
        public EstadoEnum()
        { }

        public static String ESTADO_CERRADO = "Cerrado";
        public static String ESTADO_ABIERTO = "Abierto";
        public static String ESTADO_PENDIENTE = "Pendiente";

        public static String ESTADO_PEDIDO_BORRADOR = "BORRADOR";
        public static String ESTADO_PEDIDO_ENVIADO = "ENVIADO";
    }
}
