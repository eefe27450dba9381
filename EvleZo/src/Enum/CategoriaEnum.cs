/*
 * Numeric codes for how a category was selected: by category, brand or client.
 */
namespace EvleZo.Enum
{


    public static class CategoriaEnum
    {

        public static int CATEGORIA_DE_SELECCION_CATEGORIA = 1;
        public static int CATEGORIA_DE_SELECCION_MARCA = 2;
        public static int CATEGORIA_DE_SELECCION_CLIENTE = 2;

    }
}
