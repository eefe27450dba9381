/*
 * Holds one category row for the local SQLite store and tells bound listeners when a stored value
 * changes. Each setter compares the new value with its backing member, assigns only on a
 * difference, then calls OnPropertyChanged, so assigning the same value again is silent. Products
 * attach to a category through a cascading one-to-many relation.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SQLite;
using SQLiteNetExtensions.Attributes;
namespace EvleZo.database
{
    public class Categorias : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. Callers pass the lowercase
        /// backing name, such as "id", not the public property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propiedad)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propiedad));
        }

        int id;

        /// <summary>
        /// SQLite-net sets this on insert, so an unsaved object keeps 0.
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

        int idCategoria;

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

        int idCategoriaPadre;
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
        int idMarca;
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
        string nombre { get; set; }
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

        bool esHoja { get; set; }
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
        int tipoCategoria;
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
        List<cache.ItemProducto> productos { get; set; }
        /// <summary>
        /// With SQLiteNetExtensions, cascade All makes the WithChildren read, insert and delete
        /// calls carry the product list along with the category.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<cache.ItemProducto> Productos
        {
            get { return productos; }
            set
            {
                // This compares references. Assigning a new list with the same items still
                // notifies, while adding items to the current list raises nothing.
                if (productos != value)
                {
                    productos = value;
                    OnPropertyChanged("productos");
                }
            }
        }

        string jsonArrayProductos { get; set; }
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


        /// <summary>
        /// SQLite-net uses this constructor to build objects from rows. Fields start at their
        /// defaults, so Nombre and Productos begin as null.
        /// </summary>
        public Categorias()
        {
        }
    }
}
