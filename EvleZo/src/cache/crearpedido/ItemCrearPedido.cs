/*
 * Holds one order being created, as a row in a local SQLite database through sqlite-net
 * attributes, and raises change notifications for views bound to it. Every setter compares the new
 * value with its backing store and raises PropertyChanged with the property's name only when the
 * two differ, so assigning the same value again stays silent. Product lines hang off the order
 * through a one-to-many relation handled by SQLiteNetExtensions, while JsonArrayProductos carries
 * products as a separate string column.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace EvleZo.cache.crearpedido
{
    public class ItemCrearPedido:INotifyPropertyChanged
    {
        private int _id;
        private int _idPedido;

        /// <summary>
        /// A new instance starts with 0 here; because of AutoIncrement, SQLite generates the key
        /// when the row is inserted.
        /// </summary>
        [PrimaryKeyAttribute, AutoIncrement]
        public int Id
        {
            get { return _id; }
            set
            {
                // An equal value returns early, so bound views are not refreshed for an assignment
                // that changes nothing.
                if (_id != value)
                {
                    _id = value;
                    // The name is a literal string and must match the property name, or listeners
                    // waiting for "Id" never see the change; the same holds for every setter
                    // below.
                    OnPropertyChanged("Id");
                }
            }
        }

        public int IdPedido
        {
            get { return _idPedido; }
            set
            {
                if (_idPedido != value)
                {
                    _idPedido = value;
                    OnPropertyChanged("IdPedido");
                }
            }
        }

        private string _numero { get; set; }
        public string Numero
        {
            get { return _numero; }
            set
            {
                // String inequality compares text, so assigning an equal string that is a
                // different instance raises nothing.
                if (_numero != value)
                {
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }

        /// <summary>
        /// Dates are kept as text with no format check, so Fecha and FechaEntrega hold whatever
        /// string the caller assigns.
        /// </summary>
        private string _fecha { get; set; }
        public string Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }

        private int _idCliente { get; set; }
        public int IdCliente
        {
            get
            {
                return _idCliente;
            }
            set
            {
                if (_idCliente != value)
                {
                    _idCliente = value;
                    OnPropertyChanged("IdCliente");
                }
            }
        }

        private string _nombreCliente { get; set; }
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set
            {
                if (_nombreCliente != value)
                {
                    _nombreCliente = value;
                    OnPropertyChanged("NombreCliente");
                }
            }
        }

        private string _documentoCliente { get; set; }
        public string DocumentoCliente
        {
            get { return _documentoCliente; }
            set
            {
                if (_documentoCliente != value)
                {
                    _documentoCliente = value;
                    OnPropertyChanged("DocumentoCliente");
                }
            }
        }

        private List<ItemProducto> _productos { get; set; }
        /// <summary>
        /// sqlite-net itself skips this relation property; SQLiteNetExtensions loads and saves
        /// these ItemProducto rows with the order through its WithChildren calls, and
        /// CascadeOperation.All lets those calls recurse into the children.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<ItemProducto> Productos
        {
            get { return _productos; }
            set
            {
                // Only list references are compared: a new list with the same items still raises,
                // while adding or removing items in place raises nothing, so callers must assign a
                // list to notify.
                if (_productos != value)
                {
                    _productos = value;
                    OnPropertyChanged("Productos");
                }
            }
        }

        /// <summary>
        /// Stored as its own column, separate from Productos; setting one does not change the
        /// other.
        /// </summary>
        private string _jsonArrayProductos { get; set; }
        public string JsonArrayProductos
        {
            get
            {
                return _jsonArrayProductos;
            }
            set
            {
                if (_jsonArrayProductos != value)
                {
                    _jsonArrayProductos = value;
                    OnPropertyChanged("JsonArrayProductos");
                }
            }
        }

        private string _observacion { get; set; }
        public string Observacion
        {
            get
            {
                return _observacion;
            }
            set
            {
                if (_observacion != value)
                {
                    _observacion = value;
                    OnPropertyChanged("Observacion");
                }
            }
        }

        private string _fechaEntrega { get; set; }
        public string FechaEntrega
        {
            get
            {
                return _fechaEntrega;
            }
            set
            {
                if (_fechaEntrega != value)
                {
                    _fechaEntrega = value;
                    OnPropertyChanged("FechaEntrega");
                }
            }
        }

        private int _tipoMonedaId { get; set; }
        public int TipoMonedaId
        {
            get { return _tipoMonedaId; }
            set
            {
                if (_tipoMonedaId != value)
                {
                    _tipoMonedaId = value;
                    OnPropertyChanged("TipoMonedaId");
                }
            }
        }

        private int _sucursalId { get; set; }
        public int SucursalId
        {
            get
            {
                return _sucursalId;
            }
            set
            {
                if (_sucursalId != value)
                {
                    _sucursalId = value;
                    OnPropertyChanged("SucursalId");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived type can override how notifications are raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propiedad)
        {
            // With no subscribers the event is null, and this check turns the call into a no-op
            // instead of throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propiedad));
            }
        }
    }
}
