/*
 * Row model for a recent order in the EvleZo.database set. It has the columns of the cache's
 * ItemListaUltimosPedidos plus two text timestamps, UltimaModificacion and FechaCreacion. Every
 * setter raises PropertyChanged with the camel-case member name, and only when the value differs.
 */
using SQLite;
using System.ComponentModel;

namespace EvleZo.database
{
    public class UltimosPedidos : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Local key assigned by sqlite-net on insert, separate from IdPedido and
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
        /// Plain int with no ForeignKey, so no related row is loaded or checked through it.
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
        /// Fecha is a string, so sorting by it orders entries as text rather than chronologically.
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
        /// Estado is text compared with case, so "A" over "a" counts as a change.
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
        /// False until set; assigning the current value raises nothing.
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

        /// <summary>
        /// Both timestamps are text set by callers. No other setter touches UltimaModificacion, so
        /// it changes only when assigned directly.
        /// </summary>
        private string ultimaModificacion { get; set; }
        public string UltimaModificacion
        {
            get { return ultimaModificacion; }
            set
            {
                if (ultimaModificacion != value)
                {
                    ultimaModificacion = value;
                    OnPropertyChanged("ultimaModificacion");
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
                    OnPropertyChanged("fechaCreacion");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds event args only when a handler is attached; a subclass can override it to observe
        /// every change.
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
