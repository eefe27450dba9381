/*
 * Product row in the EvleZo.database set, with the same columns, change-checked setters and
 * relations as the cache's ItemProducto. Each setter writes its backing member and raises
 * PropertyChanged with the camel-case member name only on a real change. ItemCategoria.Productos
 * lists ItemProducto rows, not these, so the category relation here is followed only from the
 * product side through ItemCategoriaID.
 */
using EvleZo.cache.selecionarproducto;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.ComponentModel;

namespace EvleZo.database
{
    public class Productos : INotifyPropertyChanged
    {

        private int id;
        /// <summary>
        /// Local key that sqlite-net fills on insert; IdProducto is set by callers and need not
        /// equal it.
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

        private int idProducto;
        public int IdProducto
        {
            get { return idProducto; }
            set
            {
                if (idProducto != value)
                {
                    idProducto = value;
                    // Changing IdProducto from 3 to 4 raises one event named "idProducto";
                    // assigning 4 again raises none.
                    OnPropertyChanged("idProducto");
                }
            }
        }

        private long numero { get; set; }
        public long Numero
        {
            get { return numero; }
            set
            {
                if (numero != value)
                {
                    numero = value;
                    OnPropertyChanged("numero");
                }
            }
        }

        private string nombre { get; set; }
        /// <summary>
        /// Compared by content, so an equal string raises nothing, while null to "" is a change.
        /// </summary>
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


        /// <summary>
        /// Exact float comparison, so any NaN assignment raises an event because NaN never equals
        /// itself.
        /// </summary>
        private float cantidad;
        public float Cantidad
        {
            get { return cantidad; }
            set
            {
                if (cantidad != value)
                {
                    cantidad = value;
                    OnPropertyChanged("cantidad");
                }
            }

        }

        private float stock;
        public float Stock
        {
            get { return stock; }
            set
            {
                if (stock != value)
                {
                    stock = value;
                    OnPropertyChanged("stock");
                }
            }

        }

        /// <summary>
        /// The three prices are stored separately and none is computed from another here.
        /// </summary>
        private float precioUnitario;
        public float PrecioUnitario
        {
            get { return precioUnitario; }
            set
            {
                if (precioUnitario != value)
                {
                    precioUnitario = value;
                    OnPropertyChanged("precioUnitario");
                }
            }
        }

        private float precioUnitarioPesos;
        public float PrecioUnitarioPesos
        {
            get { return precioUnitarioPesos; }
            set
            {
                if (precioUnitarioPesos != value)
                {
                    precioUnitarioPesos = value;
                    OnPropertyChanged("precioUnitarioPesos");
                }
            }
        }

        private float precioUnitarioDolares;
        public float PrecioUnitarioDolares
        {
            get { return precioUnitarioDolares; }
            set
            {
                if (precioUnitarioDolares != value)
                {
                    precioUnitarioDolares = value;
                    OnPropertyChanged("precioUnitarioDolares");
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

        private string nombreMarca;
        public string NombreMarca
        {
            get { return nombreMarca; }
            set
            {
                if (nombreMarca != value)
                {
                    nombreMarca = value;
                    OnPropertyChanged("nombreMarca");
                }
            }
        }

        private int controlStock;
        /// <summary>
        /// Plain int whose range nothing here restricts.
        /// </summary>
        public int ControlStock
        {
            get { return controlStock; }
            set
            {
                if (controlStock != value)
                {
                    controlStock = value;
                    OnPropertyChanged("controlStock");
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

        private int tipoProducto;
        public int TipoProducto
        {
            get { return tipoProducto; }
            set
            {
                if (tipoProducto != value)
                {
                    tipoProducto = value;
                    OnPropertyChanged("tipoProducto");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared raise helper; when no handler is attached it returns without creating event args.
        /// </summary>
        protected virtual void OnPropertyChanged(string propiedad)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propiedad));
            }
        }

        /// <summary>
        /// Key of the linked ItemCategoria. SQLiteNetExtensions sets it when the relation is saved
        /// and uses it to load ItemCategoria. These relation members raise no PropertyChanged.
        /// </summary>
        [ForeignKey(typeof(ItemCategoria))]
        public int ItemCategoriaID { get; set; }

        /// <summary>
        /// Populated only by the extension's WithChildren reads; a plain Get leaves it null.
        /// </summary>
        [ManyToOne]
        public ItemCategoria ItemCategoria { get; set; }

		/// <summary>
		/// Key of the linked ItemCrearPedido, handled the same way as ItemCategoriaID.
		/// </summary>
		[ForeignKey(typeof(cache.crearpedido.ItemCrearPedido))]
		public int ItemCrearPedidoID { get; set; }

		[ManyToOne]
		public cache.crearpedido.ItemCrearPedido ItemCrearPedido { get; set; }
	}
}
