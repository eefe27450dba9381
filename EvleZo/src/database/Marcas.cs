/*
 * Brand row in the EvleZo.database namespace, with the same three columns and the same
 * change-checked, camel-case notifying setters as the cached brand list model.
 */
using SQLite;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EvleZo.database
{
    public class Marcas : INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// SQLite assigns Id on insert. IdMarca carries no unique constraint, so duplicates are
        /// possible there but not in Id.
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
