using SQLite;

namespace EvleZo.models
{
    /// <summary>
    /// Users cached from the server. Id is not auto-incremented, so the server's id is kept.
    /// </summary>
    public class Usuario
    {
        [PrimaryKey]
        public int Id { get; set; }
    }
}
