/*
 * Shows the products of an order being built as list rows, and lets the user expand one row, set
 * its quantity and confirm it. GetView draws each row from the flags on its item and stores the
 * expanded row in productoExpandido. The number picker callback, the decimal field handlers, the
 * focus handler and the confirm click all act on that shared field, so a row must be drawn
 * expanded before any of them can run. Confirming checks the quantity against stock according to
 * ControlStock, writes it into the product, collapses the row and refreshes both the list and the
 * order header. A nested filter narrows the rows by a case-insensitive name match.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using Newtonsoft.Json;
using EvleZo.cache.crearpedido;
using EvleZo.database;
using EvleZo.dtos;
using EvleZo.Enum;
using EvleZo.fragments;
using EvleZo.interfaces;
using EvleZo.models;
using EvleZo.utils.adapters.adaptersDTOs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvleZo.utils.adapters
{
    /// <summary>
    /// Implements NumberPicker.IOnValueChangeListener so that GetView can register the adapter
    /// itself as the listener on the wheel of the expanded row.
    /// </summary>
    class ProductoPedidoAdapter : BaseAdapter<ProductoPedidoAdapterDTO>, Android.Widget.IFilterable, Android.Widget.NumberPicker.IOnValueChangeListener
    {
        /// <summary>
        /// Must be an Activity that the confirm click can cast to MainActivity and that
        /// OnValueChange can cast to SpinnerEvents; a different activity would throw
        /// InvalidCastException in those handlers.
        /// </summary>
        private readonly Activity _context;
        /// <summary>
        /// The order being built; its TipoMonedaId decides whether expanded rows show peso or
        /// dollar prices and symbols.
        /// </summary>
        private ItemCrearPedido pedido;
        /// <summary>
        /// Assigned only in GetView, when a row with estaExpandido is drawn; every input handler
        /// and the confirm click read the quantity and product from here.
        /// </summary>
        private ProductoPedidoAdapterDTO productoExpandido;

        /// <summary>
        /// The list actually shown, and the one behind Count and the indexer; the filter replaces
        /// it with the matching items.
        /// </summary>
        public List<ProductoPedidoAdapterDTO> _items { get; set; }
        /// <summary>
        /// Stays null until the first filter run, which sets it to the list _items held at that
        /// moment; every later search runs against it, so clearing the search restores the full
        /// list.
        /// </summary>
        public List<ProductoPedidoAdapterDTO> _originalData { get; set; }
        /// <summary>
        /// Starts true and is switched off only when the stored configuration says
        /// MOSTRAR_PRECIOS_NO; it is read once, so a later change to the setting takes effect only
        /// for a new adapter.
        /// </summary>
        private bool mostrarPrecios = true;

        /// <summary>
        /// Takes the list by reference, so flag and quantity changes made here are visible to the
        /// caller through the same objects until a filter swaps _items.
        /// </summary>
        public ProductoPedidoAdapter(Activity activity, List<ProductoPedidoAdapterDTO> Productos, ItemCrearPedido p)
        {
            _items = Productos;
            _context = activity;
            pedido = p;
            // The filter keeps a reference back to this adapter and writes its _items and
            // _originalData directly.
            this.Filter = new ProductoPedidoFilter(this);
            using (var context = new DataContext())
            {
                // Only the first configuration row is read, so the configuration table must hold
                // at least one row or the constructor throws.
                var configuracion = context.ConsultarConfiguracion()[0];
                if (configuracion.MostrarPrecios == Enum.ConfiguracionEnum.MOSTRAR_PRECIOS_NO) {
                    this.mostrarPrecios = false;
                }
            }
        }

        /// <summary>
        /// The id is just the position, so the same product gets a different id when filtering
        /// shifts it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Android.Views.View view = convertView;
            ItemHolder holder = null;

            // A recycled view brings its holder in Tag, which skips the FindViewById lookups
            // below.
            if (view != null)
                holder = view.Tag as ItemHolder;

            var item = _items[position];

            if (holder == null)
            {
                // Inflating with a null parent means the root layout parameters of the item layout
                // are not applied from the list.
                view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.itemproductoPedido, null);

                holder = new ItemHolder();
                holder.textViewNombre = view.FindViewById<TextView>(Resource.Id.textViewNombre);
                holder.textViewIdProductoItemProductoPedidoAdapterDTO = view.FindViewById<TextView>(Resource.Id.textViewIdProductoItemProductoPedidoAdapterDTO);
                holder.textViewHashTagItemProductoPedido = view.FindViewById<TextView>(Resource.Id.textViewHashTagItemProductoPedido);
                holder.numberPickerCantidadProducto = view.FindViewById<NumberPicker>(Resource.Id.numberPickerCantidadProducto);
                holder.contenidoOcultableItemProductoPedido = view.FindViewById<LinearLayout>(Resource.Id.contenidoOcultableItemProductoPedido);
                holder.linearLayoutContainerProductoPedido = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutContainerProductoPedido);
                holder.textViewCantidadProductoPedido = view.FindViewById<TextView>(Resource.Id.textViewCantidadProductoPedido);
                holder.textViewPrecioTotalItemProductoPedido = view.FindViewById<TextView>(Resource.Id.textViewPrecioTotalItemProductoPedido);
                holder.textViewPrecioUnitarioItemProductoPedido = view.FindViewById<TextView>(Resource.Id.textViewPrecioUnitarioItemProductoPedido);
                holder.textViewPrecioTotalItemProductoPedidoLabel = view.FindViewById<TextView>(Resource.Id.textViewPrecioTotalItemProductoPedidoLabel);
                holder.textViewPrecioUnitarioItemProductoPedidoLabel = view.FindViewById<TextView>(Resource.Id.textViewPrecioUnitarioItemProductoPedidoLabel);
                holder.textViewStockItemProductoPedido = view.FindViewById<TextView>(Resource.Id.textViewStockItemProductoPedido);
                holder.textViewStockLabel = view.FindViewById<TextView>(Resource.Id.textViewStockLabel);
                holder.frameLayoutDoneButton = view.FindViewById<FrameLayout>(Resource.Id.frameLayoutDoneButton);
                holder.imageButtonDoneListaProductosCrearPedido = view.FindViewById<ImageButtonCuadrado>(Resource.Id.imageButtonDoneListaProductosCrearPedido);
                holder.editTextDecimal = view.FindViewById<EditText>(Resource.Id.editTextDecimal);
                holder.frameLayoutDoneDecimal = view.FindViewById<FrameLayout>(Resource.Id.frameLayoutDoneDecimal);

                //Colores de texto que se usan mas adelante seleccion de producto
                holder.textViewNombreTextColor = holder.textViewNombre.CurrentTextColor;
                holder.textViewIdProductoItemProductoPedidoAdapterDTOTextColor = holder.textViewIdProductoItemProductoPedidoAdapterDTO.CurrentTextColor;
                holder.textViewHashTagItemProductoPedidoTextColor = holder.textViewHashTagItemProductoPedido.CurrentTextColor;

                // Storing the holder in Tag is what lets the recycled-view branch above find it;
                // ItemHolder derives from Java.Lang.Object so it can be stored there.
                view.Tag = holder;
            }

            holder.textViewNombre.Text = item.productoPedido.Nombre;
            holder.textViewIdProductoItemProductoPedidoAdapterDTO.Text = item.productoPedido.Numero.ToString();

            // A selected quantity of 0 counts as unset and is refilled from the saved Cantidad. A
            // first draw shows the saved quantity, and a wheel moved to 0 without confirming goes
            // back to the saved value on the next redraw, e.g. saved 4, wheel at 0, redraw shows
            // 4.
            if (item.cantidadSeleccionada == 0)
            {
                item.cantidadSeleccionada = item.productoPedido.Cantidad;
            }

            // Stock appears only when ControlStock is above PEDIDO_INV_SIN_CONTROL. Negative stock
            // shows "Sincronizando" in the stock-invalid color, zero shows "0" in the invalid
            // color, and a positive value such as 12.5 shows as its float text in the default
            // color.
            if (item.productoPedido.ControlStock > ProductoEnum.PEDIDO_INV_SIN_CONTROL)
            {
                holder.textViewStockLabel.Visibility = ViewStates.Visible;
                holder.textViewStockItemProductoPedido.Visibility = ViewStates.Visible;
                float stock = item.productoPedido.Stock;
                if (stock < 0)
                {
                    holder.textViewStockLabel.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_stock_invalido)));
                    holder.textViewStockItemProductoPedido.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_stock_invalido)));
                    holder.textViewStockItemProductoPedido.Text = "Sincronizando";
                }
                else if (stock == 0)
                {
                    holder.textViewStockLabel.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_invalido)));
                    holder.textViewStockItemProductoPedido.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_invalido)));
                    holder.textViewStockItemProductoPedido.Text = "0";
                }
                else
                {
                    holder.textViewStockLabel.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_default_dos)));
                    holder.textViewStockItemProductoPedido.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_default_dos)));
                    holder.textViewStockItemProductoPedido.Text = stock.ToString();
                }

            }
            else
            {
                // Hidden here; a recycled view that moves to a product with stock control shows
                // them again above.
                holder.textViewStockLabel.Visibility = ViewStates.Gone;
                holder.textViewStockItemProductoPedido.Visibility = ViewStates.Gone;
            }

            // The wheel shows only the whole part of the quantity, e.g. 3.75 shows 3. The range 0
            // to 999 is set before the value, so a new picker does not clamp it to 0.
            holder.numberPickerCantidadProducto.MaxValue = 999;
            holder.numberPickerCantidadProducto.MinValue = 0;
            holder.numberPickerCantidadProducto.Value = (int)System.Math.Floor(item.cantidadSeleccionada);
            holder.textViewCantidadProductoPedido.Text = item.cantidadSeleccionada.ToString();
            // The adapter only reads sobrepasaStock; it colors the quantity label, and the else
            // branch resets the color for recycled views.
            if (item.sobrepasaStock) {
                holder.textViewCantidadProductoPedido.SetBackgroundColor(
                new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_invalido)));
            }
            else
            {
                holder.textViewCantidadProductoPedido.SetBackgroundColor(
                 new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_default_menos_oscuro)));
            }

            // A quantity has decimals when a non-zero fraction survives the multiply by 100, e.g.
            // 1.25 gives 125 % 100 = 25; only the first two decimals count, so 1.001 is treated as
            // whole. The flag is set before the row is drawn; an expanded row keeps decimal entry
            // once the picker switched it on.
            if ((item.productoPedido.Cantidad * 100) % 100 != 0)
            {
                item.mostrarDecimales = true;
            }
            else if (!item.estaExpandido)
            {
                item.mostrarDecimales = false;
            }

            if (item.estaExpandido)
            {
                // The expanded row becomes the target of the picker, the decimal field and the
                // done button, which all write through productoExpandido rather than the item of
                // their own row, so only one row is meant to be expanded at a time.
                productoExpandido = item;
                // The total is the unit price times the selected quantity. With a unit price of
                // 12.50 and a quantity of 3 the total is 37.50. The "{0:n}" format adds group
                // separators and two decimals in the current culture.
                if (pedido.TipoMonedaId == ConfiguracionEnum.TIPO_MONEDA_PESOS_ID)
                {
                    holder.textViewPrecioTotalItemProductoPedidoLabel.Text = "Precio total: " + ConfiguracionEnum.TIPO_MONEDA_PESOS_SIMBOLO;
                    holder.textViewPrecioUnitarioItemProductoPedidoLabel.Text = "Precio unitario: " + ConfiguracionEnum.TIPO_MONEDA_PESOS_SIMBOLO;
                    holder.textViewPrecioUnitarioItemProductoPedido.Text = string.Format("{0:n}", item.productoPedido.PrecioUnitarioPesos);
                    holder.textViewPrecioTotalItemProductoPedido.Text = string.Format("{0:n}", item.productoPedido.PrecioUnitarioPesos * item.cantidadSeleccionada);
                }
                else
                {
                    holder.textViewPrecioTotalItemProductoPedidoLabel.Text = "Precio total: " + ConfiguracionEnum.TIPO_MONEDA_DOLARES_SIMBOLO;
                    holder.textViewPrecioUnitarioItemProductoPedidoLabel.Text = "Precio unitario: " + ConfiguracionEnum.TIPO_MONEDA_DOLARES_SIMBOLO;
                    holder.textViewPrecioUnitarioItemProductoPedido.Text = string.Format("{0:n}", item.productoPedido.PrecioUnitarioDolares);
                    holder.textViewPrecioTotalItemProductoPedido.Text = string.Format("{0:n}", item.productoPedido.PrecioUnitarioDolares * item.cantidadSeleccionada);
                }

                // When prices are turned off, this leaves the price block as the layout or the
                // collapsed branch last set it.
                if (this.mostrarPrecios == true) {
                    holder.contenidoOcultableItemProductoPedido.Visibility = ViewStates.Visible;
                }
                holder.numberPickerCantidadProducto.Visibility = ViewStates.Visible;
                //Decimales
                if (item.mostrarDecimales)
                {
                    // In decimal mode the wheel gives way to the text field, because a wheel can
                    // hold only whole values.
                    holder.numberPickerCantidadProducto.Visibility = ViewStates.Gone;
                    //DECIMALES
                    holder.frameLayoutDoneDecimal.Visibility = Android.Views.ViewStates.Visible;

                    // productoExpandido is this row by now, so the decimal field shows the
                    // quantity being typed for it.
                    holder.editTextDecimal.Text = item.cantidadSeleccionada.ToString();

                    // Focus, the cursor at the end and an implicit keyboard request let the user
                    // keep typing right away after the row is redrawn in decimal mode.
                    holder.editTextDecimal.RequestFocus();
                    holder.editTextDecimal.SetSelection(holder.editTextDecimal.Text.Length); //Pone el cursor al final de lo que habia escrito
                    InputMethodManager imm = (InputMethodManager)_context.GetSystemService(Context.InputMethodService);
                    imm.ShowSoftInput(holder.editTextDecimal, ShowFlags.Implicit);

                    // The limit counts characters, so a decimal point or a sign takes one of the
                    // 8.
                    holder.editTextDecimal.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(8)}); //Solo pasa 8 digitos

                    holder.editTextDecimal.EditorAction += (object sender, TextView.EditorActionEventArgs e) =>
                    {
                        if (e.Handled && e.ActionId == ImeAction.Done)
                        {
                            this.ImageButtonDoneListaProductosCrearPedido_Click(sender, e);
                            e.Handled = !e.Handled;
                        }
                    };

                    holder.editTextDecimal.TextChanged += (object sender, Android.Text.TextChangedEventArgs args) =>
                    {
                        decimal result;
                        // Decimal.TryParse uses the current culture, so the decimal separator
                        // follows the device. In a comma locale "2,5" parses to 2.5. The value is
                        // then narrowed to float.
                        bool validInput = Decimal.TryParse(holder.editTextDecimal.Text, out result);
                        if (validInput)
                        {
                            // Uses productoExpandido, not this item, so typed text goes to
                            // whichever row was expanded last. Text that does not parse, such as
                            // an empty field, is ignored and the last valid quantity stays.
                            productoExpandido.cantidadSeleccionada = (float)result;
                        }
                    };

                }
                else
                {
                    holder.numberPickerCantidadProducto.Visibility = ViewStates.Visible;
                    holder.frameLayoutDoneDecimal.Visibility = Android.Views.ViewStates.Gone;
                }

                // Interior de spinner modificaciones
                int childCount = holder.numberPickerCantidadProducto.ChildCount;
                for (int i = 0; i < childCount; i++)
                {
                    Android.Views.View childView = holder.numberPickerCantidadProducto.GetChildAt(i);
                    if (childView is EditText)
                    {
                        EditText et = (EditText)childView;
                        et.Clickable = true;
                        // The picker's inner text field gets no keyboard, since InputType is
                        // cleared; tapping it opens decimal entry instead through Et_FocusChange,
                        // wired once however often the row is redrawn.
                        et.FocusChange -= new EventHandler<View.FocusChangeEventArgs>(Et_FocusChange);
                        et.FocusChange += new EventHandler<View.FocusChangeEventArgs>(Et_FocusChange);
                        et.InputType = InputTypes.Null;
                    }
                }

                holder.frameLayoutDoneButton.Visibility = Android.Views.ViewStates.Visible;
                holder.imageButtonDoneListaProductosCrearPedido.Visibility = Android.Views.ViewStates.Visible;
                // The check keeps one click handler per button, even though recycled rows run this
                // branch many times.
                if (!holder.imageButtonDoneListaProductosCrearPedido.HasOnClickListeners)
                {
                    holder.imageButtonDoneListaProductosCrearPedido.Click += (sender, e) =>
                    {
                        this.ImageButtonDoneListaProductosCrearPedido_Click(sender, e);
                    };
                }

                // Setting the listener again replaces the previous one, so each picker has at most
                // this adapter as its listener.
                holder.numberPickerCantidadProducto.SetOnValueChangedListener(this);
            }
            else
            {
                // Collapsed rows hide prices, wheel, decimal entry and the done button, so a
                // recycled view from an expanded row does not keep them.
                holder.contenidoOcultableItemProductoPedido.Visibility = ViewStates.Gone;
                holder.numberPickerCantidadProducto.Visibility = ViewStates.Gone;
                holder.frameLayoutDoneDecimal.Visibility = Android.Views.ViewStates.Gone;
                holder.frameLayoutDoneButton.Visibility = Android.Views.ViewStates.Gone;
                holder.imageButtonDoneListaProductosCrearPedido.Visibility = Android.Views.ViewStates.Gone;
            }

            // A selected row gets the invalid-color background with white text. Otherwise the
            // white background and the text colors saved from the layout in the holder are
            // restored.
            if (item.estaSeleccionado)
            {
                holder.linearLayoutContainerProductoPedido.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_invalido)));
                holder.textViewNombre.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_blanco)));
                holder.textViewIdProductoItemProductoPedidoAdapterDTO.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_blanco)));
                holder.textViewHashTagItemProductoPedido.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_blanco)));
            }
            else
            {
                holder.linearLayoutContainerProductoPedido.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.color_blanco)));

                holder.textViewNombre.SetTextColor(new Android.Graphics.Color(holder.textViewNombreTextColor));
                holder.textViewIdProductoItemProductoPedidoAdapterDTO.SetTextColor(new Android.Graphics.Color(holder.textViewIdProductoItemProductoPedidoAdapterDTOTextColor));
                holder.textViewHashTagItemProductoPedido.SetTextColor(new Android.Graphics.Color(holder.textViewHashTagItemProductoPedidoTextColor));
            }

            // The plain quantity label is hidden while the row is expanded, because the wheel or
            // the decimal field shows the quantity then; it is also hidden while the row is
            // selected.
            if (item.estaExpandido || item.estaSeleccionado)
            {
                holder.textViewCantidadProductoPedido.Visibility = ViewStates.Gone;
            }
            else
            {
                holder.textViewCantidadProductoPedido.Visibility = ViewStates.Visible;
            }

            // Without wrapping the wheel stops at 0 and 999 instead of rolling from 999 back to 0.
            holder.numberPickerCantidadProducto.WrapSelectorWheel = false;

            return view;
        }

        /// <summary>
        /// Runs for any focus change on the picker's inner text field and always hides the keyboard
        /// first, so that field never shows its own keyboard.
        /// </summary>
        private void Et_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            View view = (View)sender;
            InputMethodManager imm = (InputMethodManager)_context.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            // Touching the text inside the picker switches the row to decimal entry and redraws
            // the list so the edit field replaces the wheel; losing focus changes nothing.
            if (e.HasFocus)
            {
                productoExpandido.mostrarDecimales = true;
                this.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Confirms the quantity of the expanded row. If stock is below the selection and
        /// ControlStock lies strictly between PEDIDO_INV_SIN_CONTROL and PEDIDO_INV_WARN_COMPLETO,
        /// an error dialog appears and nothing is saved, so the row stays expanded. At
        /// PEDIDO_INV_WARN_COMPLETO or above, a warning appears but the save goes ahead. For
        /// example, stock 4 with selection 5 blocks under the first rule and only warns under the
        /// second.
        /// </summary>
        private async void ImageButtonDoneListaProductosCrearPedido_Click(object sender, System.EventArgs e)
        {
            CargandoDialog cargandoDialog = new CargandoDialog(_context);
            hideSoftKeyboard();
            CantidadProductoDTO cantidadProductoDTO = new CantidadProductoDTO()
            {
                Numero = productoExpandido.productoPedido.Numero,
                Cantidad = productoExpandido.cantidadSeleccionada
            };
            //Control de stock Bloquea el guardado
            if (productoExpandido.productoPedido.Stock < productoExpandido.cantidadSeleccionada
                && productoExpandido.productoPedido.ControlStock > ProductoEnum.PEDIDO_INV_SIN_CONTROL
                && productoExpandido.productoPedido.ControlStock < ProductoEnum.PEDIDO_INV_WARN_COMPLETO)
            {

                SimpleDialog dialog = new SimpleDialog(_context, "ERROR: La cantidad seleccionara supera el stock del producto: " + productoExpandido.productoPedido.Stock.ToString());


            }
            else
            {
                //Control de stock No bloquea el guardado pero avisa
                if (productoExpandido.productoPedido.Stock < productoExpandido.cantidadSeleccionada
                    && productoExpandido.productoPedido.ControlStock >= ProductoEnum.PEDIDO_INV_WARN_COMPLETO)
                {

                    SimpleDialog dialog = new SimpleDialog(_context, "ALERTA: La cantidad seleccionara supera el stock del producto: " + productoExpandido.productoPedido.Stock.ToString());

                }
                // Once written to Cantidad, the value becomes the one that GetView refills from
                // when the selected quantity is 0.
                productoExpandido.productoPedido.Cantidad = productoExpandido.cantidadSeleccionada;

                // Collapsing before NotifyDataSetChanged makes the redraw hide the editing
                // controls of this row.
                productoExpandido.estaExpandido = false;
                NotifyDataSetChanged();
                //Este segmento es para actualizar el header del crear pedido
                ((InfoCrearPedidoFragment)((MainActivity)_context).obtenerCurrentFragment()).actualizarHeader();
            }
            // The loading dialog is hidden on both the blocked path and the saved path.
            cargandoDialog.ocultar();
        }

        /// <summary>
        /// After filtering, Count follows the filtered list, because _items is replaced.
        /// </summary>
        public override int Count
        {
            get { return _items.Count; }
        }

        public override ProductoPedidoAdapterDTO this[int position]
        {
            get { return _items[position]; }
        }

        /// <summary>
        /// Exposes the filter required by IFilterable; it is assigned once in the constructor.
        /// </summary>
        public Android.Widget.Filter Filter
        {
            get;
            private set;
        }

        /// <summary>
        /// Only calls the base method, so list observers redraw the rows from _items.
        /// </summary>
        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
        }

        /// <summary>
        /// When no view has focus, CurrentFocus is null and the call throws; every exception is
        /// swallowed, so hiding the keyboard is best-effort.
        /// </summary>
        public void hideSoftKeyboard()
        {
            try
            {
                InputMethodManager inputManager = (InputMethodManager)_context.GetSystemService(Context.InputMethodService);
                inputManager.HideSoftInputFromWindow(this._context.CurrentFocus.WindowToken, HideSoftInputFlags.None);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Keeps the fraction and replaces the whole part with the wheel value. With 2.75 and
        /// newVal 5 the result is 2.75 - 2 + 5 = 5.75. The activity is then told the whole value
        /// and the product Numero, so _context must implement SpinnerEvents.
        /// </summary>
        public void OnValueChange(NumberPicker picker, int oldVal, int newVal)
        {
            productoExpandido.cantidadSeleccionada = productoExpandido.cantidadSeleccionada - (int)System.Math.Floor(productoExpandido.cantidadSeleccionada) + newVal;
            ((SpinnerEvents)_context).onChangeSpinnerValue(newVal, productoExpandido.productoPedido.Numero);
        }

        /// <summary>
        /// Android Filter that keeps rows whose product name contains the typed text, ignoring
        /// case.
        /// </summary>
        private class ProductoPedidoFilter : Android.Widget.Filter
        {
            readonly ProductoPedidoAdapter _adapter;

            public ProductoPedidoFilter(ProductoPedidoAdapter adapter)
            {
                _adapter = adapter;
            }

            /// <summary>
            /// Android runs this off the UI thread. The first run saves the list as _originalData.
            /// A null constraint returns empty results with no values. Matching lowers both sides,
            /// so "ca" matches "Caja", and an empty constraint matches every item, because any
            /// string contains "".
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var returnObj = new FilterResults();
                var results = new List<ProductoPedidoAdapterDTO>();

                if (_adapter._originalData == null)
                {
                    _adapter._originalData = _adapter._items;
                }

                if (constraint == null) return returnObj;

                if (_adapter._originalData != null && _adapter._originalData.Any())
                {
                    results.AddRange(
                           _adapter._originalData.Where(
                               Producto => Producto.productoPedido
                             .Nombre.ToLower()
                             .Contains(constraint.ToString().ToLower()))
                             );
                }

                // nasty piece of .NET to Java wrapping, be careful with this!
                returnObj.Values = FromArray(results.Select(r => r.ToJavaObject()).ToArray());
                // The count follows the matched items, and the values are passed as Java wrappers
                // because FilterResults can only hold Java objects.
                returnObj.Count = results.Count;

                constraint.Dispose();

                return returnObj;
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint,
                FilterResults results)
            {
                // Results are rebuilt as new .NET objects from their Java wrappers, so the items
                // shown after filtering are copies, not the objects held in the full list.
                // A null constraint brings no values and leaves the list as it is.
                using (var values = results.Values)
                    if (values != null)
                        _adapter._items = values.ToArray<Java.Lang.Object>()
                            .Select(r => r.ToNetObject<ProductoPedidoAdapterDTO>()).ToList();

                // Runs even when no values came back, so observers redraw the unchanged list.
                _adapter.NotifyDataSetChanged();

                // Don't do this and see GREF counts rising
                constraint?.Dispose();
                // The results object is disposed here after use, releasing its Java wrapper.
                results.Dispose();
            }
        }

        /// <summary>
        /// Caches the views of one row so GetView can rebind a recycled view without new lookups.
        /// It derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        public class ItemHolder : Java.Lang.Object
        {
            public TextView textViewNombre { get; set; }
            public TextView textViewIdProductoItemProductoPedidoAdapterDTO { get; set; }
            public TextView textViewHashTagItemProductoPedido { get; set; }
            public TextView textViewCantidadProductoPedido { get; set; }
            public TextView textViewPrecioTotalItemProductoPedido { get; set; }
            public TextView textViewPrecioUnitarioItemProductoPedido { get; set; }
            public TextView textViewPrecioTotalItemProductoPedidoLabel { get; set; }
            public TextView textViewPrecioUnitarioItemProductoPedidoLabel { get; set; }
            public TextView textViewStockItemProductoPedido { get; set; }
            public TextView textViewStockLabel { get; set; }
            public NumberPicker numberPickerCantidadProducto { get; set; }
            public LinearLayout contenidoOcultableItemProductoPedido { get; set; }
            public LinearLayout linearLayoutContainerProductoPedido { get; set; }
            public EditText editTextDecimal { get; set; }
            public FrameLayout frameLayoutDoneDecimal { get; set; }
            public FrameLayout frameLayoutDoneButton { get; set; }
            public ImageButtonCuadrado imageButtonDoneListaProductosCrearPedido { get; set; }

            //Colores que se utilizan mas adelante
            public int textViewNombreTextColor { get; set; }
            public int textViewIdProductoItemProductoPedidoAdapterDTOTextColor { get; set; }
            public int textViewPrecioUnitarioItemProductoPedidoTextColor { get; set; }
            public int textViewPrecioTotalItemProductoPedidoTextColor { get; set; }
            public int textViewHashTagItemProductoPedidoTextColor { get; set; }
        }
    }
}
