/*
 * Row model for one client entry in a locally cached client list, stored by sqlite-net and
 * bindable to views. Each setter raises PropertyChanged with the camel-case member name, and only
 * when the value actually changes. FechaSeleccionado is the only DateTime column; the other
 * columns are ints and strings.
 */
using SQLite;
using System;
using System.ComponentModel;

namespace EvleZo.cache.seleccionarcliente
{
    public class ItemListaClientes : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Local key that sqlite-net assigns on insert; IdCliente is set by callers and need not
        /// match it.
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

        private int idCliente;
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

        /// <summary>
        /// Documento and Telefono are text, so leading zeros and any formatting stay exactly as
        /// given.
        /// </summary>
        private string documento { get; set; }
        public string Documento
        {
            get { return documento; }
            set
            {
                if (documento != value)
                {
                    documento = value;
                    OnPropertyChanged("documento");
                }
            }
        }

        private string telefono { get; set; }
        public string Telefono
        {
            get { return telefono; }
            set
            {
                if (telefono != value)
                {
                    telefono = value;
                    OnPropertyChanged("telefono");
                }
            }
        }

        /// <summary>
        /// This Numero is an int, unlike the string Numero of the order models, so it cannot carry
        /// leading zeros or letters.
        /// </summary>
        private int numero;
        public int Numero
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

        private string zonaRadio { get; set; }
        public string ZonaRadio
        {
            get { return zonaRadio; }
            set
            {
                if (zonaRadio != value)
                {
                    zonaRadio = value;
                    OnPropertyChanged("zonaRadio");
                }
            }
        }

        private string direccion { get; set; }
        public string Direccion
        {
            get { return direccion; }
            set
            {
                if (direccion != value)
                {
                    direccion = value;
                    OnPropertyChanged("direccion");
                }
            }
        }

        /// <summary>
        /// Holds DateTime.MinValue until set. The change check compares ticks only, so assigning
        /// the same instant with a different DateTimeKind raises no event and keeps the old Kind.
        /// </summary>
        private DateTime fechaSeleccionado { get; set; }
        public DateTime FechaSeleccionado
        {
            get { return fechaSeleccionado; }
            set
            {
                if (fechaSeleccionado != value)
                {
                    fechaSeleccionado = value;
                    OnPropertyChanged("fechaSeleccionado");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds event args only when a handler is attached; overriding it lets a subclass react
        /// to every change.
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
