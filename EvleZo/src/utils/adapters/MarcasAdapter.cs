/*
 * Supplies ItemListaMarcas rows, showing each name, to a list view and filters them by name. The
 * list saved on the first filter run in _originalData is always the one searched. PublishResults
 * swaps _items for the matches, so clearing the text brings every row back. Items pass through
 * FilterResults wrapped by ToJavaObject and come back through ToNetObject, which disposes each
 * wrapper. Data changes are also reported to a hosting MainActivity or WizardActivity.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using EvleZo.cache.selecionarmarca;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvleZo.utils.adapters
{
    class MarcasAdapter : BaseAdapter<ItemListaMarcas>, IFilterable
    {
        public List<ItemListaMarcas> _items { get; set; }

        readonly Activity _context;

        /// <summary>
        /// This is set from _items the first time filtering runs and is never reassigned
        /// afterwards, so later replacements of _items from outside are not searched.
        /// </summary>
        private List<ItemListaMarcas> _originalData;

        public MarcasAdapter(Activity activity, List<ItemListaMarcas> Marcas)
        {
            _items = Marcas;
            _context = activity;
            //tell the filterable interface which object to call
            Filter = new MarcaFilter(this);
        }

        /// <summary>
        /// The position serves as the id, so ids are not stable across filtering.
        /// </summary>
        public override Int64 GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Recycled views are reused, so the name must be set each time.
            View view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.ItemListaMarcas, null);
            ItemListaMarcas item = _items[position];
            TextView tvNombre = view.FindViewById<TextView>(Resource.Id.tvNombre);
            tvNombre.Text = item.Nombre;

            return view;
        }

        public override Int32 Count
        {
            get
            {
                return _items.Count;
            }
        }

        public override ItemListaMarcas this[Int32 position]
        {
            get
            {
                return _items[position];
            }
        }

        public Filter Filter { get; private set; }


        private class MarcaFilter : Filter
        {
            //create a variable for or adapter
            private readonly MarcasAdapter _adapter;

            public MarcaFilter(MarcasAdapter adapter)
            {

                _adapter = adapter;
            }

            //this is where the filtering is done. We need to return a FilterResults with the filtered data
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                FilterResults results = new FilterResults();
                //this variable will hold our filtered data
                List<ItemListaMarcas> filteredResults = new List<ItemListaMarcas>();

                //if original data is null then store the values for the first time
                if (_adapter._originalData == null)
                    _adapter._originalData = _adapter._items;


                //if there is no constraint then return the result else 
                //iterate over the original content and add to the data that will be shown as
                //filtered content
                if (constraint == null)
                    return results;

                if (_adapter._originalData != null && _adapter._originalData.Any())
                {
                    // Both sides are lower-cased before the Contains test, so "SUR" matches "Casa
                    // Sur"; an empty constraint matches every row.
                    filteredResults.AddRange(_adapter._originalData.Where(
                        Marca => Marca.Nombre.ToLower().Contains(constraint.ToString().ToLower())));
                }

                // Results must be Java objects, so each match is wrapped and later unwrapped in
                // PublishResults.
                results.Values = Java.Lang.Object.FromArray(filteredResults.Select(r => r.ToJavaObject()).ToArray());
                results.Count = filteredResults.Count;

                constraint.Dispose();

                return results;
            }

            //Notify the content that the data has changed
            protected override void PublishResults(Java.Lang.ICharSequence constraint,FilterResults results)
            {
                using (var values = results.Values)
                    _adapter._items = values.ToArray<Java.Lang.Object>()
                     .Select(r => r.ToNetObject<ItemListaMarcas>()).ToList();

                _adapter.NotifyDataSetChanged();

                //Release the java object to free memory
                constraint.Dispose();
                results.Dispose();
            }
        }


        /// <summary>
        /// Only MainActivity and WizardActivity receive dataSetChanged; the base call then
        /// refreshes the list view.
        /// </summary>
        public override void NotifyDataSetChanged()
        {
            //performed on UI Thread
            if (_context is MainActivity)
            {
                ((MainActivity)_context).dataSetChanged();
            }
            if (_context is WizardActivity)
            {
                ((WizardActivity)_context).dataSetChanged();
            }
            base.NotifyDataSetChanged();
        }
    }
}
