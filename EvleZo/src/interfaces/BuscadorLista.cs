/*
 * Callbacks for a list search box: text edits, submits and data-set changes.
 */
using System;

namespace EvleZo.interfaces
{
    public interface BuscadorLista
    {
        void onSearchViewTextChange(String texto);

        void onSearchViewSubmit(String texto);

        void onDataSetChanged();
    }
}
