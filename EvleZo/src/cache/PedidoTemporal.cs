/*
 * Stores a draft order as a single SQLite row while it is being built. Scalar values go through
 * change-checked setters, dates are kept as strings, and JsonArrayProductos is the only stored
 * column about products. The [Ignore] members hold values only in memory and are not written to
 * the table.
 */
using EvleZo.dtos;
using SQLite;
using System.Collections.Generic;
using System.ComponentModel;

namespace EvleZo.cache
{
    /// <summary>
    /// Draft order kept on the device. Setters notify only on a real change and pass the property
    /// name.
    /// </summary>
    public class PedidoTemporal : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// sqlite-net assigns this on insert; IdPedido is a separate column that stays 0 until a
        /// caller sets it.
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
                    OnPropertyChanged("Id");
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
                    OnPropertyChanged("IdPedido");
                }
            }
        }

        /// <summary>
        /// Numero is text here, so values compare by content: "0012" and "12" count as different
        /// numbers.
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
                    OnPropertyChanged("Numero");
                }
            }
        }

        private int idCliente { get; set; }
        public int IdCliente
        {
            get { return idCliente; }
            set
            {
                if (idCliente != value)
                {
                    idCliente = value;
                    OnPropertyChanged("IdCliente");
                }
            }
        }

        private string estado { get; set; }
        public string Estado
        {
            get { return estado; }
            set
            {
                if (estado != value)
                {
                    estado = value;
                    OnPropertyChanged("Estado");
                }
            }
        }

        /// <summary>
        /// Observacion is free text, and null versus "" counts as a change.
        /// </summary>
        private string observacion { get; set; }
        public string Observacion
        {
            get { return observacion; }
            set
            {
                if (observacion != value)
                {
                    observacion = value;
                    OnPropertyChanged("Observacion");
                }
            }
        }
        /// <summary>
        /// Each date is a plain string that nothing here parses or checks. Its format is whatever
        /// the caller writes, and sorting by these columns orders them as text.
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
                    OnPropertyChanged("FechaEntrega");
                }
            }
        }

        private string fechaUltimaModificacion { get; set; }
        public string FechaUltimaModificacion
        {
            get { return fechaUltimaModificacion; }
            set
            {
                if (fechaUltimaModificacion != value)
                {
                    fechaUltimaModificacion = value;
                    OnPropertyChanged("FechaUltimaModificacion");
                }
            }
        }

        private string fechaCreacion { get; set; }
        public string FechaCreacion
        {
            get { return fechaCreacion; }
            set
            {
                if (fechaCreacion != value)
                {
                    fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        /// <summary>
        /// [Ignore] keeps these four out of the table. After a read, Productos comes back null and
        /// the three ints come back 0, so they must be set again before use. They also raise no
        /// PropertyChanged.
        /// </summary>
        [Ignore]
        public List<CantidadProductoDTO> Productos { get; set; }
        [Ignore]
        public int SucursalId { get; set; }
        [Ignore]
        public int TipoMonedaId { get; set; }
        [Ignore]
        public int IdEmpleado { get; set; }

        /// <summary>
        /// Stored text column; it is the only product-related value that survives a save and reload
        /// of this row.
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
                    OnPropertyChanged("JsonArrayProductos");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds event args only when a handler is attached; a subclass may override it to see
        /// every notifying setter.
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
