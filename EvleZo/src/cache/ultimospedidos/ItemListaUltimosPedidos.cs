/*
 * Row model for one entry in the locally cached list of recent orders, stored by sqlite-net and
 * bound to views. Display values such as client name, user name and state are stored as text, next
 * to a ParaSincronizar flag and IdItemCrearPedido as a plain int. Each setter raises
 * PropertyChanged with the camel-case member name, and only on a real change.
 */
using EvleZo.cache.crearpedido;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System.ComponentModel;

namespace EvleZo.cache.ultimospedidos
{
    public class ItemListaUltimosPedidos : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Local key that sqlite-net fills on insert, independent of IdPedido and
        /// IdItemCrearPedido.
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

        /// <summary>
        /// Plain int, not a ForeignKey, so SQLiteNetExtensions loads no related object from it and
        /// nothing checks that the referenced row exists.
        /// </summary>
        private int idItemCrearPedido;
        public int IdItemCrearPedido
        {
            get { return idItemCrearPedido; }
            set
            {
                if (idItemCrearPedido != value)
                {
                    idItemCrearPedido = value;
                    OnPropertyChanged("idItemCrearPedido");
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

        /// <summary>
        /// Fecha is free text, so sorting by it orders entries as strings rather than as dates.
        /// </summary>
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

        private string nombreUsuario { get; set; }
        public string NombreUsuario
        {
            get { return nombreUsuario; }
            set
            {
                if (nombreUsuario != value)
                {
                    nombreUsuario = value;
                    OnPropertyChanged("nombreUsuario");
                }
            }
        }

        /// <summary>
        /// Estado compares as text including case, so "A" replacing "a" raises an event.
        /// </summary>
        private string estado { get; set; }
        public string Estado
        {
            get { return estado; }
            set
            {
                if (estado != value)
                {
                    estado = value;
                    OnPropertyChanged("estado");
                }
            }
        }


        /// <summary>
        /// A new row starts at false, and assigning true to a row that is already true raises
        /// nothing.
        /// </summary>
        private bool paraSincronizar { get; set; }
        public bool ParaSincronizar
        {
            get { return paraSincronizar; }
            set
            {
                if (paraSincronizar != value)
                {
                    paraSincronizar = value;
                    OnPropertyChanged("paraSincronizar");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds event args only when a handler is attached.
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
