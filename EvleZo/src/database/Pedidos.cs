/*
 * Row model for an order in the local SQLite database, with client details copied in as text,
 * delivery, currency and branch ids, and its products. Products appear twice, as a OneToMany list
 * handled by SQLiteNetExtensions and as the JsonArrayProductos text column, and nothing here keeps
 * the two in step. Each setter raises PropertyChanged with the camel-case member name only when
 * the value changes.
 */
using EvleZo.cache;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EvleZo.database
{
    public class Pedidos : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Local key assigned by sqlite-net on insert; IdPedido is a separate column set by
        /// callers.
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

        private int idPedido;
        public int IdPedido
        {
            get { return idPedido; }
            set
            {
                if (idPedido != value)
                {
                    idPedido = value;
                    OnPropertyChanged("idPedido");
                }
            }
        }

        /// <summary>
        /// Numero and Fecha are text, so they compare by content and sort as strings.
        /// </summary>
        private string numero { get; set; }
        public string Numero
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
        private string fecha { get; set; }
        public string Fecha
        {
            get { return fecha; }
            set
            {
                if (fecha != value)
                {
                    fecha = value;
                    OnPropertyChanged("fecha");
                }
            }
        }

        /// <summary>
        /// IdCliente sits beside the copied NombreCliente and DocumentoCliente. No relation is
        /// declared, so the copies change only when assigned here.
        /// </summary>
        private int idCliente { get; set; }
        public int IdCliente
        {
            get { return idCliente; }
            set
            {
                if (idCliente != value)
                {
                    idCliente = value;
                    OnPropertyChanged("idCliente");
                }
            }
        }

        private string nombreCliente { get; set; }
        public string NombreCliente
        {
            get { return nombreCliente; }
            set
            {
                if (nombreCliente != value)
                {
                    nombreCliente = value;
                    OnPropertyChanged("nombreCliente");
                }
            }
        }

        private string documentoCliente { get; set; }
        public string DocumentoCliente
        {
            get { return documentoCliente; }
            set
            {
                if (documentoCliente != value)
                {
                    documentoCliente = value;
                    OnPropertyChanged("documentoCliente");
                }
            }
        }

        private List<ItemProducto> productos { get; set; }
        /// <summary>
        /// With CascadeOperation.All, the extension's recursive WithChildren calls also write, read
        /// and delete the listed ItemProducto rows; plain sqlite-net calls skip this property and
        /// leave it null after a read.
        /// </summary>
        [
            OneToMany(CascadeOperations = CascadeOperation.All),
        ]
        public List<ItemProducto> Productos
        {
            get { return productos; }
            set
            {
                // Compared by reference: a new list raises an event even with equal items, while
                // in-place edits raise none.
                if (productos != value)
                {
                    productos = value;
                    OnPropertyChanged("productos");
                }
            }
        }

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

        private string observacion { get; set; }
        public string Observacion
        {
            get { return observacion; }
            set
            {
                if (observacion != value)
                {
                    observacion = value;
                    OnPropertyChanged("observacion");
                }
            }
        }

        /// <summary>
        /// FechaEntrega is a string that nothing here parses or checks.
        /// </summary>
        private string fechaEntrega { get; set; }
        public string FechaEntrega
        {
            get { return fechaEntrega; }
            set
            {
                if (fechaEntrega != value)
                {
                    fechaEntrega = value;
                    OnPropertyChanged("fechaEntrega");
                }
            }
        }

        /// <summary>
        /// TipoMonedaId and SucursalId are stored columns here, unlike the same-named [Ignore]
        /// members of PedidoTemporal, so only this model keeps them across a reload.
        /// </summary>
        private int tipoMonedaId { get; set; }
        public int TipoMonedaId
        {
            get { return tipoMonedaId; }
            set
            {
                if (tipoMonedaId != value)
                {
                    tipoMonedaId = value;
                    OnPropertyChanged("tipoMonedaId");
                }
            }
        }

        private int sucursalId { get; set; }

        public int SucursalId
        {
            get { return sucursalId; }
            set
            {
                if (sucursalId != value)
                {
                    sucursalId = value;
                    OnPropertyChanged("sucursalId");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds event args only when a handler is attached; a subclass can override it to see
        /// each change.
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
