/*
 * Holds one client record for the local SQLite store and tells listeners when a stored value
 * changes. Every settable property follows the same pattern: it compares with the backing member,
 * then assigns and raises PropertyChanged only on a difference, passing the lowercase backing
 * name. NumeroAsString gives a read-only text view of Numero.
 */
using System;
using System.ComponentModel;
using SQLite;

namespace EvleZo.database
{
    public class Clientes : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propiedad)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propiedad));
        }

        int id;

        /// <summary>
        /// SQLite-net assigns this on insert, so it stays 0 on an object that has not been stored
        /// yet.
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

        int idCliente;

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

        int numero;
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
        /// <summary>
        /// Formats numero on every read, so 42 yields "42". Setting Numero notifies only under
        /// "numero", never under this name.
        /// </summary>
        public string NumeroAsString
		{
			get { return numero.ToString(); }
		}
        string nombre { get; set; }
        public string Nombre
		{
			get { return nombre; }
			set
			{
				// Strings compare by content, so an equal copy raises nothing. Changing null to an
				// empty string counts as a change.
				if (nombre != value)
				{
					nombre = value;
					OnPropertyChanged("nombre");
				}
			}
		}

        string documento { get; set; }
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
        string zonaRadio { get; set; }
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
        string telefono { get; set; }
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
        string direccion { get; set; }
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

        DateTime fechaSeleccionado { get; set; }
        public DateTime FechaSeleccionado
		{
			get { return fechaSeleccionado; }
			set
			{
				// DateTime equality compares ticks only. A value that differs only in Kind is
				// treated as unchanged and is not stored.
				if (fechaSeleccionado != value)
				{
					fechaSeleccionado = value;
					OnPropertyChanged("fechaSeleccionado");
				}
			}
		}
    }
}
