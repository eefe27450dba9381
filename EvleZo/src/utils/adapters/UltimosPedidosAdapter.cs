/*
 * Shows recent orders as rows of number, client, creator, date and state, with a text filter on
 * the order id. The work mode is read from the configuration at construction and again on every
 * data change. It decides whether rows are tinted with the accent colour. Each row's holder
 * records the layout's original text colours when the row is first set up, so GetView can restore
 * them on recycled rows after tinting. The nested filter searches a saved full list, swaps the
 * visible _items, then notifies the hosting activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvleZo.cache.ultimospedidos;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Java.Net;
using EvleZo.Enum;

namespace EvleZo.utils.adapters
{
    public class UltimosPedidosAdapter : BaseAdapter<ItemListaUltimosPedidos> , IFilterable
    {
        /// <summary>
        /// Rows currently shown. Count, the indexer and GetView all read this list, so after
        /// filtering they see only the matches.
        /// </summary>
        public List<ItemListaUltimosPedidos> _items { get; set; }
        /// <summary>
        /// Filled with the unfiltered list on the first search after each load and used as the
        /// source for every later search.
        /// </summary>
        public List<ItemListaUltimosPedidos> _originalData;
        private readonly Activity _context;
        /// <summary>
        /// Cached work mode, refreshed in NotifyDataSetChanged. A mode change therefore shows only
        /// after the next refresh.
        /// </summary>
        private string modo;

        public UltimosPedidosAdapter(Activity activity, List<ItemListaUltimosPedidos> Pedidos)
        {
            _items = Pedidos;
            _context = activity;
            modo = EvleZo.utils.ConfiguracionManager.obtenerConfiguracion().Modo;
            Filter = new PedidoFilter(this);
        }

        /// <summary>
        /// The id is the row position, so a row's id changes when filtering moves it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Holds a row's child views plus the text colours they had right after setup, before
        /// GetView recolours them. It derives from Java.Lang.Object so it can be stored in
        /// View.Tag.
        /// </summary>
        public class ItemHolder : Java.Lang.Object
        {
            public TextView textViewNumeroPedidoItemListaUltimosPedidos { get; set; }
            public TextView textViewNombreClienteItemListaUltimosPedidos { get; set; }
            public TextView textViewCreadorPedidoItemListaUltimosPedidos { get; set; }
            public TextView textViewFechaPedidoItemListaUltimosPedidos { get; set; }
            public TextView textViewEstadoItemListaUltimosPedidos { get; set; }
            public TextView hashTag { get; set; }
            public int textViewNumeroPedidoItemListaUltimosPedidosDefaultColor { get; set; }
            public int textViewNombreClienteItemListaUltimosPedidosDefaultColor { get; set; }
            public int textViewCreadorPedidoItemListaUltimosPedidosDefaultColor { get; set; }
            public int textViewFechaPedidoItemListaUltimosPedidosDefaultColor { get; set; }
            public int textViewEstadoItemListaUltimosPedidosDefaultColor { get; set; }
            public int hashTagDefaultColor { get; set; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            View view = convertView;
            ItemHolder holder = null;
            if (view != null)
                holder = view.Tag as ItemHolder;

            // With no holder on the view, the child views are looked up afresh. A given
            // convertView is still reused; otherwise the row layout is inflated.
            if (holder == null)
            {
                view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.adapter_simple_ultimos_pedidos, null);
                holder = new ItemHolder();
                holder.textViewNumeroPedidoItemListaUltimosPedidos = view.FindViewById<TextView>(Resource.Id.textViewNumeroPedidoItemListaUltimosPedidos);
                holder.textViewNombreClienteItemListaUltimosPedidos = view.FindViewById<TextView>(Resource.Id.textViewNombreClienteItemListaUltimosPedidos);
                holder.textViewCreadorPedidoItemListaUltimosPedidos = view.FindViewById<TextView>(Resource.Id.textViewCreadorPedidoItemListaUltimosPedidos);
                holder.textViewFechaPedidoItemListaUltimosPedidos = view.FindViewById<TextView>(Resource.Id.textViewFechaPedidoItemListaUltimosPedidos);
                holder.textViewEstadoItemListaUltimosPedidos = view.FindViewById<TextView>(Resource.Id.textViewEstadoItemListaUltimosPedidos);  
                holder.hashTag = view.FindViewById<TextView>(Resource.Id.hashTag);
                
                // The colours are read here, before any SetTextColor call, so they hold the
                // layout's own values. Reading them later could capture a tint left by a previous
                // item.
                holder.textViewNumeroPedidoItemListaUltimosPedidosDefaultColor = holder.textViewNumeroPedidoItemListaUltimosPedidos.CurrentTextColor;
                holder.textViewNombreClienteItemListaUltimosPedidosDefaultColor = holder.textViewNombreClienteItemListaUltimosPedidos.CurrentTextColor;
                holder.textViewCreadorPedidoItemListaUltimosPedidosDefaultColor = holder.textViewCreadorPedidoItemListaUltimosPedidos.CurrentTextColor;
                holder.textViewFechaPedidoItemListaUltimosPedidosDefaultColor = holder.textViewFechaPedidoItemListaUltimosPedidos.CurrentTextColor;
                holder.textViewEstadoItemListaUltimosPedidosDefaultColor = holder.textViewEstadoItemListaUltimosPedidos.CurrentTextColor;
                holder.hashTagDefaultColor = holder.hashTag.CurrentTextColor;

                view.Tag = holder;
            }

            holder.textViewNumeroPedidoItemListaUltimosPedidos.Text = item.Numero;
            holder.textViewNombreClienteItemListaUltimosPedidos.Text = item.NombreCliente;
            holder.textViewCreadorPedidoItemListaUltimosPedidos.Text = item.NombreUsuario;
            holder.textViewFechaPedidoItemListaUltimosPedidos.Text = item.Fecha;
            holder.textViewEstadoItemListaUltimosPedidos.Text = item.Estado;

            // Open, closed and pending states take their own colour over the saved default; in
            // offline mode the block below tints it with the accent colour instead.
            holder.textViewEstadoItemListaUltimosPedidos.SetTextColor(new Color(holder.textViewEstadoItemListaUltimosPedidosDefaultColor));
            // A null state keeps the default colour just set. So does a state that equals none of
            // the three constants.
            if (item.Estado != null)
            {
                if (item.Estado == EstadoEnum.ESTADO_ABIERTO)
                {
                    holder.textViewEstadoItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.verdeBase)));
                }
                else if (item.Estado == EstadoEnum.ESTADO_CERRADO)
                {
                    holder.textViewEstadoItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.rojoError)));
                }
                else if (item.Estado == EstadoEnum.ESTADO_PENDIENTE)
                {
                    holder.textViewEstadoItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
                }
            }

            // In offline mode every order except drafts is tinted with the accent colour.
            // Otherwise the saved defaults are restored, except for the state colour set above.
            if (modo == ConfiguracionEnum.MODO_OFFLINE && item.Estado != EstadoEnum.ESTADO_PEDIDO_BORRADOR)
            {
                holder.textViewNumeroPedidoItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
                holder.textViewNombreClienteItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
                holder.textViewCreadorPedidoItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
                holder.textViewFechaPedidoItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
                holder.textViewEstadoItemListaUltimosPedidos.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
                holder.hashTag.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.colorAccent)));
            }
            else
            {
                // Every colour the offline branch changes is restored from the saved defaults, so
                // a recycled row does not keep an earlier row's accent tint.
                holder.textViewNumeroPedidoItemListaUltimosPedidos.SetTextColor(new Color(holder.textViewNumeroPedidoItemListaUltimosPedidosDefaultColor));
                holder.textViewNombreClienteItemListaUltimosPedidos.SetTextColor(new Color(holder.textViewNombreClienteItemListaUltimosPedidosDefaultColor));
                holder.textViewCreadorPedidoItemListaUltimosPedidos.SetTextColor(new Color(holder.textViewCreadorPedidoItemListaUltimosPedidosDefaultColor));
                holder.textViewFechaPedidoItemListaUltimosPedidos.SetTextColor(new Color(holder.textViewFechaPedidoItemListaUltimosPedidosDefaultColor));
                holder.hashTag.SetTextColor(new Color(holder.hashTagDefaultColor));
            }

            return view;
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override ItemListaUltimosPedidos this[int position]
        {
            get { return _items[position]; }
        }

        public Filter Filter { get; private set; }

        /// <summary>
        /// Re-reads the work mode before redrawing, so rows drawn after this call use the current
        /// mode. It then informs the hosting activity and calls the base.
        /// </summary>
        public override void NotifyDataSetChanged()
        {
            modo = EvleZo.utils.ConfiguracionManager.obtenerConfiguracion().Modo;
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

        private class PedidoFilter : Filter
        {
            private readonly UltimosPedidosAdapter _adapter;

            public PedidoFilter(UltimosPedidosAdapter adapter)
            {
                _adapter = adapter;
            }

            /// <summary>
            /// Matches the constraint against the order's IdPedido as text (Id is the local row id
            /// once cached). For example, "12" matches ids 12 and 312.
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var returnObj = new FilterResults();
                var results = new List<ItemListaUltimosPedidos>();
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
                    results.AddRange(
                        _adapter._originalData.Where(
                            Pedido => (Pedido.IdPedido.ToString().ToLower().Contains(constraint.ToString()))));
                }

                // Matches are converted with ToJavaObject to travel in FilterResults.Values, and
                // converted back with ToNetObject in PublishResults.
                returnObj.Values = FromArray(results.Select(r => r.ToJavaObject()).ToArray());
                returnObj.Count = results.Count;
                constraint.Dispose();

                return returnObj;
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                using (var values = results.Values)
                {
                    // Replaces the visible list with the filtered copies; the original list is
                    // left unchanged.
                    // A null constraint brings no values and leaves the list as it is.
                    if (values != null)
                        _adapter._items = values.ToArray<Java.Lang.Object>().Select(r => r.ToNetObject<ItemListaUltimosPedidos>()).ToList();
                }

                // Goes through the override, which also re-reads the work mode before the redraw
                // and informs the hosting activity.
                _adapter.NotifyDataSetChanged();

                constraint?.Dispose();
                results.Dispose();
            }
        }
    }
}
