/*
 * Row model for one brand in a locally cached brand list. It holds a local key, the brand's
 * IdMarca and a name, and each setter raises PropertyChanged under its camel-case member name only
 * on a real change.
 */
using SQLite;
using System.ComponentModel;

namespace EvleZo.cache.selecionarmarca
{
    public class ItemListaMarcas : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// Id is the local key that SQLite fills on insert. IdMarca has no unique constraint, so
        /// two rows can share an IdMarca but never an Id.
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

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propiedad)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propiedad));
            }
        }

    }
}
