/*
 * Row model for a category in the local product cache, with a parent number, a leaf flag and its
 * products. Productos is a SQLiteNetExtensions OneToMany whose children are the ItemProducto rows
 * with ItemCategoriaID equal to this row's Id. With CascadeOperation.All, the extension's
 * recursive WithChildren calls insert, read and delete those children along with the category.
 * Setters raise PropertyChanged with the camel-case member name when a value changes.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.Collections.Generic;
using System.ComponentModel;

namespace EvleZo.cache.selecionarproducto
{
    public class ItemCategoria : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Local key assigned on insert; this Id, not IdCategoria, is what
        /// ItemProducto.ItemCategoriaID points to.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get { return id; }
            set
            {
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged("id");
                }
            }
        }

        private int idCategoria;
        public int IdCategoria
        {
            get { return idCategoria; }
            set
            {
                if (idCategoria != value)
                {
                    idCategoria = value;
                    OnPropertyChanged("idCategoria");
                }
            }
        }

        /// <summary>
        /// Parent link is a plain int without a ForeignKey, so the extension neither loads a parent
        /// object nor checks that one exists.
        /// </summary>
        private int idCategoriaPadre;
        public int IdCategoriaPadre
        {
            get { return idCategoriaPadre; }
            set
            {
                if (idCategoriaPadre != value)
                {
                    idCategoriaPadre = value;
                    OnPropertyChanged("idCategoriaPadre");
                }
            }
        }

        private string nombre { get; set; }
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    OnPropertyChanged("nombre");
                }
            }
        }

        private int idMarca;
        public int IdMarca
        {
            get { return idMarca; }
            set
            {
                if (idMarca != value)
                {
                    idMarca = value;
                    OnPropertyChanged("idMarca");
                }
            }
        }
        /// <summary>
        /// EsHoja is stored as given; it is not derived from Productos or from other rows'
        /// IdCategoriaPadre.
        /// </summary>
        private bool esHoja { get; set; }
        public bool EsHoja
        {
            get { return esHoja; }
            set
            {
                if (esHoja != value)
                {
                    esHoja = value;
                    OnPropertyChanged("esHoja");
                }
            }
        }

        private int tipoCategoria;
        public int TipoCategoria
        {
            get { return tipoCategoria; }
            set
            {
                if (tipoCategoria != value)
                {
                    tipoCategoria = value;
                    OnPropertyChanged("tipoCategoria");
                }
            }
        }

        private List<ItemProducto> productos { get; set; }
        /// <summary>
        /// The cascade works only through the extension's recursive calls. A plain sqlite-net
        /// Insert or Get ignores this list and leaves it null after a read.
        /// </summary>
        [
            OneToMany(CascadeOperations = CascadeOperation.All),
        ]
        public List<ItemProducto> Productos
        {
            get { return productos; }
            set
            {
                // Lists compare by reference. Assigning a new list with the same items raises an
                // event, while adding to the current list in place raises none.
                if (productos != value)
                {
                    productos = value;
                    OnPropertyChanged("productos");
                }
            }
        }

        /// <summary>
        /// Separate text column that nothing here builds from Productos, so the two can hold
        /// different contents.
        /// </summary>
        private string jsonArrayProductos { get; set; }
        public string JsonArrayProductos
        {
            get { return jsonArrayProductos; }
            set
            {
                if (jsonArrayProductos != value)
                {
                    jsonArrayProductos = value;
                    OnPropertyChanged("jsonArrayProductos");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Skips building event args when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propiedad)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propiedad));
            }
        }

    }
}
