/*
 * Row model for a product cached in SQLite through sqlite-net, which also notifies bound views of
 * changes. Each public setter writes its backing member and raises PropertyChanged only when the
 * new value differs, passing the camel-case member name rather than the property name. Two
 * ForeignKey and ManyToOne pairs let SQLiteNetExtensions link a row to an ItemCategoria and to an
 * ItemCrearPedido. The OneToMany list on ItemCategoria finds its products through ItemCategoriaID.
 */
using EvleZo.cache.crearpedido;
using EvleZo.cache.selecionarproducto;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.ComponentModel;

namespace EvleZo.cache
{
    public class ItemProducto : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Local key that sqlite-net fills in on insert because of AutoIncrement; IdProducto is a
        /// separate value set by callers, and the two need not match.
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
                    // For example, changing IdProducto from 5 to 7 raises one event named
                    // "idProducto", and setting 7 again raises none.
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
        /// Strings compare by content, so assigning an equal string from another source raises
        /// nothing, while null to "" counts as a change.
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
        /// Float comparison is exact: assigning 1.0f over 1.0f raises nothing, but any NaN
        /// assignment raises an event because NaN never equals itself.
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
        /// The three price members are independent; none is computed from another here, so callers
        /// must set each one they need.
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
        /// ControlStock is a plain int and nothing here limits its range.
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
        /// Raise helper shared by every notifying setter above. With no handler attached it returns
        /// without building event args, and a subclass can override it to observe each change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propiedad)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propiedad));
            }
        }


        /// <summary>
        /// Key of the linked ItemCategoria. SQLiteNetExtensions writes it when the relation is
        /// saved and reads it to load ItemCategoria below. Unlike the members above, these relation
        /// properties raise no PropertyChanged.
        /// </summary>
        [ForeignKey(typeof(ItemCategoria))]
        public int ItemCategoriaID { get; set; }

        /// <summary>
        /// Filled only by the extension's WithChildren reads; a plain sqlite-net Get leaves it
        /// null.
        /// </summary>
        [ManyToOne]
        public ItemCategoria ItemCategoria { get; set; }

		/// <summary>
		/// Key of the linked ItemCrearPedido, kept the same way as ItemCategoriaID.
		/// </summary>
		[ForeignKey(typeof(ItemCrearPedido))]
		public int ItemCrearPedidoID { get; set; }

		[ManyToOne]
		public ItemCrearPedido ItemCrearPedido { get; set; }
	}
}
