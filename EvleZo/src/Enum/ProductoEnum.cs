/*
 * Numeric codes for the order inventory-control mode, from no control to warning variants, and for
 * how a product was selected: by category, brand or client.
 */
using System;

namespace EvleZo.Enum
{
    public static class ProductoEnum
    {
        public static int PEDIDO_INV_SIN_CONTROL = 1;
        public static int PEDIDO_INV_COMPLETO = 2;
        public static int PEDIDO_INV_SOLO_STOCK = 3;
        public static int PEDIDO_INV_WARN_COMPLETO = 4;
        public static int PEDIDO_INV_WARN_SOLO_STOCK = 5;

        public static int PRODUCTO_DE_SELECCION_CATEGORIA = 1;
        public static int PRODUCTO_DE_SELECCION_MARCA = 2;
        public static int PRODUCTO_DE_SELECCION_CLIENTE = 3;

    }
}
