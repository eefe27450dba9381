/*
 * Backs a list that mixes product rows and category header rows, each wrapped in a
 * ProductoAdapterDTO. The constructor reads the stored configuration once to decide whether prices
 * are shown, and keeps the currency id that chooses between peso and dollar prices. GetView asks
 * GetItemViewType for the row kind, then inflates or recycles the matching layout through a holder
 * cached in the view's Tag. The nested filter searches by name across a saved full list and
 * replaces the visible _items. Every data change is passed to the hosting MainActivity or
 * WizardActivity before the list redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using EvleZo.utils.adapters.adaptersDTOs;
using EvleZo.database;
using static EvleZo.Enum.ConfiguracionEnum;
using Android.Graphics;
using Android.Support.V4.Content;

namespace EvleZo.utils.adapters
{
    public class ProductosAdapter : BaseAdapter<ProductoAdapterDTO>, IFilterable
    {
        /// <summary>
        /// Row kinds returned by GetItemViewType. Android requires them to lie between 0 and
        /// ViewTypeCount - 1, so with ViewTypeCount at 2 only 0 and 1 are valid.
        /// </summary>
        public static int FILA_TIPO_PRODUCTO = 0;
        public static int FILA_TIPO_CATEGORIA = 1;
        private readonly Activity _context;

        /// <summary>
        /// Full unfiltered list, null until the first filter run stores the _items reference here.
        /// Searches read from this list, so a narrower search can widen again.
        /// </summary>
        public List<ProductoAdapterDTO> _originalData { get; set; }

        /// <summary>
        /// Rows currently shown. Count, the indexer and GetView all read this list, so after
        /// filtering they see only the matches.
        /// </summary>
        public List<ProductoAdapterDTO> _items { get; set; }


        /// <summary>
        /// Fixed for the adapter's life. It is turned off only when the stored configuration says
        /// MOSTRAR_PRECIOS_NO.
        /// </summary>
        private bool mostrarPrecios = true;

        private int TipoMonedaId = -1;

        public ProductosAdapter(Activity activity, List<ProductoAdapterDTO> Productos, int tipoMonedaId)
        {
            _items = Productos;
            _context = activity;
            //  MostrarPreciosActivado
            using (DataContext ctx = new DataContext())
            {
                // Takes the first configuration row, so at least one must exist. An empty result
                // throws here and the adapter is not built.
                var configuracion = ctx.ConsultarConfiguracion()[0];
                if ( configuracion.MostrarPrecios == MOSTRAR_PRECIOS_NO )
                {
                    mostrarPrecios = false;
                }
            }
            TipoMonedaId = tipoMonedaId;
            Filter = new ProductoFilter(this);
        }

        public override long GetItemId(int position)
        {
            // The id is the row position, so a row's id changes when filtering moves it.
            return position;
        }

        /// <summary>
        /// Caches a product row's child views so recycled rows skip FindViewById. It derives from
        /// Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        private class ItemHolder : Java.Lang.Object
        {
            public TextView textViewNombre { get; set; }
            public TextView textViewNumeroProductoItemLista { get; set; }
            public LinearLayout fondo { get; set; }
            public TextView hashTag { get; set; }
            public TextView textViewPrecioListaProductos { get; set; }
        }

        private class CategoriaHolder : Java.Lang.Object
        {
            public TextView textViewNombre { get; set; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            var item = _items[position];

            // ViewTypeCount and GetItemViewType are overridden, so the list hands back only a
            // convertView built for the same row kind. The Tag cast therefore finds the matching
            // holder type.
            if (GetItemViewType(position) == FILA_TIPO_PRODUCTO)
            {
                ItemHolder holder = null;
                if (view != null)
                    holder = view.Tag as ItemHolder;

                if (holder == null)
                {
                    holder = new ItemHolder();
                    // A layout is inflated only when no view was given to recycle. Otherwise the
                    // given view is reused and only its holder is rebuilt.
                    view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.adapter_simple_productos, null);
                    holder.textViewNombre = view.FindViewById<TextView>(Resource.Id.textViewNombreProducto);
                    holder.textViewNumeroProductoItemLista = view.FindViewById<TextView>(Resource.Id.textViewNumeroProductoItemLista);
                    holder.textViewPrecioListaProductos = view.FindViewById<TextView>(Resource.Id.textViewPrecioListaProductos);
                    holder.fondo = view.FindViewById<LinearLayout>(Resource.Id.fondo1);
                    holder.hashTag = view.FindViewById<TextView>(Resource.Id.hashTag);
                    view.Tag = holder;
                }
                holder.textViewNombre.Text = item.elemento.Nombre;
                // The cast holds because this branch runs only when elemento is an
                // ItemProductoAdapterDTO.
                holder.textViewNumeroProductoItemLista.Text = ((ItemProductoAdapterDTO) item.elemento).Numero.ToString();
                // Any currency id other than the pesos id, including the initial -1, shows the
                // dollar price. For example, a pesos price of 12.5 displays as the pesos symbol
                // followed by 12.5, formatted for the current culture.
                if ( TipoMonedaId == TIPO_MONEDA_PESOS_ID)
                {
                    holder.textViewPrecioListaProductos.Text = TIPO_MONEDA_PESOS_SIMBOLO + ((ItemProductoAdapterDTO)item.elemento).PrecioUnitarioPesos.ToString();
                }
                else
                {
                    holder.textViewPrecioListaProductos.Text = TIPO_MONEDA_DOLARES_SIMBOLO + ((ItemProductoAdapterDTO)item.elemento).PrecioUnitarioDolares.ToString();
                }
                // Both branches set every colour, so a recycled row never keeps the look of the
                // item it showed before.
                if (item.estaSeleccionado)
                {
                    holder.fondo.SetBackgroundColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorPrimary)));
                    holder.textViewNombre.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.brancoPuro)));
                    holder.hashTag.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.brancoPuro)));
                    holder.textViewNumeroProductoItemLista.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.brancoPuro)));
                    holder.textViewPrecioListaProductos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.brancoPuro)));
                }
                else
                {
                    holder.fondo.SetBackgroundColor(new Color(ContextCompat.GetColor(_context, Resource.Color.brancoPuro)));
                    holder.textViewNombre.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorPrimaryDark)));
                    holder.hashTag.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.grisColor)));
                    holder.textViewNumeroProductoItemLista.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.grisColor)));
                    holder.textViewPrecioListaProductos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
                }
                // mostrarPrecios is fixed for the adapter, so every product row gets the same
                // price visibility and recycled rows need no reset.
                if (!mostrarPrecios)
                {
                    holder.textViewPrecioListaProductos.Visibility = ViewStates.Gone;
                }
            }else if (GetItemViewType(position) == FILA_TIPO_CATEGORIA)
            {
                CategoriaHolder holder = null;
                if (view != null)
                    holder = view.Tag as CategoriaHolder;

                if (holder == null)
                {
                    holder = new CategoriaHolder();
                    view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.adapter_simple_categoria, null);
                    holder.textViewNombre = view.FindViewById<TextView>(Resource.Id.textViewNombreCategoria);
                    view.Tag = holder;
                }

                holder.textViewNombre.Text = item.elemento.Nombre;
            }

            return view;
        }

        public override int ViewTypeCount
        {
            get { return 2; }
        }

        /// <summary>
        /// Picks the row kind from the runtime type of elemento. A null elemento, or any other
        /// type, falls through to the category kind.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var item = _items[position];
            switch (item.elemento)
            {
                case ItemProductoAdapterDTO _:
                    return FILA_TIPO_PRODUCTO;
                case ItemCategoriaAdapterDTO _ :
                    return FILA_TIPO_CATEGORIA;
            }

            return FILA_TIPO_CATEGORIA;
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override ProductoAdapterDTO this[int position]
        {
            get { return _items[position]; }
        }

        public Filter Filter { get; private set; }

        /// <summary>
        /// Tells the hosting activity first, then calls the base to redraw. Hosts other than
        /// MainActivity and WizardActivity get only the redraw.
        /// </summary>
        public override void NotifyDataSetChanged()
        {
            if (_context is MainActivity activity)
            {
                activity.dataSetChanged();
            }

            if (_context is WizardActivity wizardActivity)
            {
                wizardActivity.dataSetChanged();
            }
            base.NotifyDataSetChanged();
        }

        private class ProductoFilter : Filter
        {
            private readonly ProductosAdapter _adapter;

            public ProductoFilter(ProductosAdapter adapter)
            {
                _adapter = adapter;
            }

            /// <summary>
            /// Android runs this on a worker thread and passes the result to PublishResults on the
            /// UI thread.
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var returnObj = new FilterResults();
                var results = new List<ProductoAdapterDTO>();
                // Only the first run saves the list. If _items is later replaced with new data,
                // searches keep reading the list saved here until _originalData is set back to
                // null.
                if (_adapter._originalData == null)
                {
                    _adapter._originalData = _adapter._items;
                }
                // Returns before searching, with Values unset and Count at 0.
                if (constraint == null) return returnObj;

                if (_adapter._originalData != null && _adapter._originalData.Any())
                {
                    // Both the item name and the constraint are lowercased, so "Pan" and "pan"
                    // both match "Pan dulce".
                    results.AddRange(
                    _adapter._originalData.Where(
                        Producto => (Producto.elemento != null && (Producto.elemento.Nombre.ToLower().Contains(constraint.ToString().ToLower())))));
                }

                // Each match is converted with ToJavaObject so the list can travel in
                // FilterResults.Values. Rows whose elemento is null never match.
                returnObj.Values = FromArray(results.Select(r => r.ToJavaObject()).ToArray());
                returnObj.Count = results.Count;
                constraint.Dispose();

                return returnObj;
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                using (var values = results.Values)
                {
                    // Replaces _items with copies rebuilt from the results; _originalData keeps
                    // the full list.
                    // A null constraint brings no values and leaves the list as it is.
                    if (values != null)
                        _adapter._items = values.ToArray<Java.Lang.Object>().Select(r => r.ToNetObject<ProductoAdapterDTO>()).ToList();
                }

                // Goes through the override, so the hosting activity also hears of the filtered
                // result.
                _adapter.NotifyDataSetChanged();

                constraint?.Dispose();
                results.Dispose();
            }
        }
    }
}
