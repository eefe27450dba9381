/*
 * Maps error codes to user-facing Spanish messages: each code string has a matching _MENSAJE text,
 * and obtenerMensaje translates one into the other.
 */
using System;

namespace EvleZo.Enum
{
    public static class ExceptionEnum
    {
        public static String PRODUCTO_NO_EXISTE = "producto_no_existe";
        public static String PRODUCTOS_SIN_STOCK = "productos_sin_stock";
        public static String FACTURAS_ARTICULO_REQUERIDO = "facturas_articulo_requerido";
        public static String ESTADO_PEDIDO_INVALIDO = "estado_pedido_invalido";

        public static String PRODUCTO_NO_EXISTE_MENSAJE = "El Producto no existe";
        public static String PRODUCTOS_SIN_STOCK_MENSAJE = "No hay stock para el producto";
        public static String FACTURAS_ARTICULO_REQUERIDO_MENSAJE = "Debe seleccionar al menos 1 producto";
        public static String ESTADO_PEDIDO_INVALIDO_MENSAJE = "El estado del pedido no es valido";

        /// <summary>
        /// Checks the four known codes by exact, case-sensitive comparison; an unknown code, or
        /// null, is returned unchanged, so callers get either the mapped message or the text they
        /// passed in.
        /// </summary>
        public static String obtenerMensaje(String codigoMensaje)
        {
            if (codigoMensaje == PRODUCTO_NO_EXISTE) { return PRODUCTO_NO_EXISTE_MENSAJE; }
            if (codigoMensaje == PRODUCTOS_SIN_STOCK) { return PRODUCTOS_SIN_STOCK_MENSAJE; }
            if (codigoMensaje == FACTURAS_ARTICULO_REQUERIDO) { return FACTURAS_ARTICULO_REQUERIDO_MENSAJE; }
            if (codigoMensaje == ESTADO_PEDIDO_INVALIDO) { return ESTADO_PEDIDO_INVALIDO_MENSAJE; }

            return codigoMensaje;
        }
    }
}
