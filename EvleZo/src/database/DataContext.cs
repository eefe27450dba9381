/*
 * Persists the app's local data in one SQLite database through the sqlite-net library, one
 * connection per DataContext instance. The constructor opens the connection and creates the
 * tables. Every other method forwards to that shared connection. Each table gets the same set of
 * operations: insert, update, delete, look up by an id column, list all rows and clear all rows. A
 * few tables add filtered queries written as parameterised SQL or LINQ. The connection stays open
 * until Dispose, so an instance is meant to be created, used for a short unit of work and then
 * disposed.
 */
using EvleZo.cache;
using EvleZo.cache.crearpedido;
using EvleZo.cache.seleccionarcliente;
using EvleZo.cache.selecionarmarca;
using EvleZo.cache.selecionarproducto;
using EvleZo.cache.ultimospedidos;
using EvleZo.Enum;
using EvleZo.models;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvleZo.database
{
    public class DataContext : IDisposable
    {

        /// <summary>
        /// The single connection behind every method, opened in the constructor and closed by
        /// Dispose; any call after Dispose runs against a closed connection.
        /// </summary>
        SQLiteConnection cnn;

        public DataContext()
        {
            // Each instance opens its own connection to evlezo.db3 in the app's Personal
            // folder, so callers must dispose it. The second argument stores DateTime values as
            // ticks, and rows written under another setting would read back wrong.
            cnn = new SQLiteConnection(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "evlezo.db3"), true);

            // CreateTable creates each table only if it is absent, so running this on every
            // construction is harmless; it has to finish before any other method runs, because
            // none of them check that their table exists.
            cnn.CreateTable<Configuracion>();
            cnn.CreateTable<Usuario>();

            cnn.CreateTable<ItemCrearPedido>();
            cnn.CreateTable<ItemListaClientes>();
            cnn.CreateTable<ItemListaMarcas>();
            cnn.CreateTable<ItemCategoria>();
            cnn.CreateTable<ItemListaUltimosPedidos>();
            cnn.CreateTable<ItemProducto>();
            cnn.CreateTable<PedidoTemporal>();

            cnn.CreateTable<UltimosPedidos>();
            cnn.CreateTable<Clientes>();
            cnn.CreateTable<Marcas>();
            cnn.CreateTable<Categorias>();
            cnn.CreateTable<Productos>();
            cnn.CreateTable<Pedidos>();
        }

        /// <summary>
        /// Releases the SQLite connection; callers should wrap instances in a using block so the
        /// database file is not left held open.
        /// </summary>
        public void Dispose()
        {
            cnn.Dispose();
        }

        public void Insertar(Configuracion modelo)
        {
            // Insert, Update and Delete take the model as it is; Update and Delete find the row by
            // the model's primary key, so the model must carry the key of an existing row.
            cnn.Insert(modelo);
        }

        public void Actualizar(Configuracion modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(Configuracion modelo)
        {
            cnn.Delete(modelo);
        }

        public Configuracion ConsultarConfiguracion(int id)
        {
            // FirstOrDefault gives the type's default, null for a class model, when no row has
            // that Id; callers must check before using the result.
            return cnn.Table<Configuracion>().FirstOrDefault(p => p.Id == id);
        }

        public List<Configuracion> ConsultarConfiguracion()
        {
            return cnn.Table<Configuracion>().ToList();
        }

        public void VaciarTablaConfiguracion()
        {
            // DeleteAll removes every row but keeps the table, so the Insertar methods keep
            // working afterwards.
            cnn.DeleteAll<Configuracion>();
        }

        public void Insertar(Usuario modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(Usuario modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(Usuario modelo)
        {
            cnn.Delete(modelo);
        }

        public Usuario ConsultarUsuario(int id)
        {
            // Same lookup pattern as for Configuracion: matches on Id and yields the default when
            // nothing matches.
            return cnn.Table<Usuario>().FirstOrDefault(p => p.Id == id);
        }

        public List<Usuario> ConsultarUsuario()
        {
            return cnn.Table<Usuario>().ToList();
        }

        public void VaciarTablaUsuario()
        {
            cnn.DeleteAll<Usuario>();
        }


        public void Insertar(ItemCrearPedido modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(ItemCrearPedido modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(ItemCrearPedido modelo)
        {
            cnn.Delete(modelo);
        }

        public ItemCrearPedido ConsultarItemCrearPedido(int id)
        {
            // Keyed on Id; several of the other lookups below use a domain id column instead, so
            // the meaning of the int argument changes from table to table.
            return cnn.Table<ItemCrearPedido>().FirstOrDefault(p => p.Id == id);
        }

        public List<ItemCrearPedido> ConsultarItemCrearPedido()
        {
            return cnn.Table<ItemCrearPedido>().ToList();
        }

        public void VaciarTablaItemCrearPedido()
        {
            cnn.DeleteAll<ItemCrearPedido>();
        }

        public void Insertar(ItemListaClientes modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(ItemListaClientes modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(ItemListaClientes modelo)
        {
            cnn.Delete(modelo);
        }

        public ItemListaClientes ConsultarItemListaClientes(int id)
        {
            // Matches on IdCliente, not Id, so the caller passes the client's id rather than the
            // row key.
            return cnn.Table<ItemListaClientes>().FirstOrDefault(p => p.IdCliente == id);
        }

        public List<ItemListaClientes> ConsultarItemListaClientes()
        {
            // Returns at most 100 rows; without ORDER BY, SQL leaves it open which 100 of a larger
            // table come back.
            return cnn.Query<ItemListaClientes>("SELECT * FROM ItemListaClientes LIMIT 100");
        }

        public void VaciarTablaItemListaClientes()
        {
            cnn.DeleteAll<ItemListaClientes>();
        }


        public void Insertar(ItemListaMarcas modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(ItemListaMarcas modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(ItemListaMarcas modelo)
        {
            cnn.Delete(modelo);
        }

        public ItemListaMarcas ConsultarItemListaMarcas(int id)
        {
            return cnn.Table<ItemListaMarcas>().FirstOrDefault(p => p.Id == id);
        }

        public List<ItemListaMarcas> ConsultarItemListaMarcas()
        {
            return cnn.Table<ItemListaMarcas>().ToList();
        }

        public void VaciarTablaItemListaMarcas()
        {
            cnn.DeleteAll<ItemListaMarcas>();
        }

        public void Insertar(ItemCategoria modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(ItemCategoria modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(ItemCategoria modelo)
        {
            cnn.Delete(modelo);
        }

        public ItemCategoria ConsultarItemCategoria(int id)
        {
            // Matches on IdCategoria; the other category queries filter on IdCategoriaPadre or
            // IdMarca instead.
            return cnn.Table<ItemCategoria>().FirstOrDefault(p => p.IdCategoria == id);
        }

        public List<ItemCategoria> ConsultarItemCategoria()
        {
            return cnn.Table<ItemCategoria>().ToList();
        }

        public void VaciarTablaItemCategoria()
        {
            cnn.DeleteAll<ItemCategoria>();
        }

        public List<ItemCategoria> VaciarTablaItemCategoriaPorIdPadre(int id)
        {
            // Removes only the rows whose parent is the given id and whose TipoCategoria is
            // CATEGORIA_DE_SELECCION_CATEGORIA, so rows of any other category type under the same
            // parent stay.
            return cnn.Query<ItemCategoria>("DELETE FROM ItemCategoria WHERE IdCategoriaPadre = ? AND TipoCategoria = ?", id, CategoriaEnum.CATEGORIA_DE_SELECCION_CATEGORIA);
        }

        public List<ItemCategoria> ConsultarItemCategoriaPorMarca(int id)
        {
            // Values are bound through the ? placeholder instead of being joined into the SQL
            // text, so the int goes in as a parameter.
            return cnn.Query<ItemCategoria>("SELECT * FROM ItemCategoria WHERE IdMarca = ?", id);
        }

        public List<ItemCategoria> ConsultarItemCategoriaPorIdPadre(int id)
        {
            // Yields the direct children of one category, not the whole subtree below it; an id
            // with no children gives an empty list.
            return cnn.Query<ItemCategoria>("SELECT * FROM ItemCategoria WHERE IdCategoriaPadre = ?", id);
        }

        public void Insertar(ItemListaUltimosPedidos modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(ItemListaUltimosPedidos modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(ItemListaUltimosPedidos modelo)
        {
            cnn.Delete(modelo);
        }

        public ItemListaUltimosPedidos ConsultarItemListaUltimosPedidos(int id)
        {
            return cnn.Table<ItemListaUltimosPedidos>().FirstOrDefault(p => p.Id == id);
        }

        public List<ItemListaUltimosPedidos> ConsultarItemListaUltimosPedidos()
        {
            return cnn.Table<ItemListaUltimosPedidos>().ToList();
        }

        public void VaciarTablaItemListaUltimosPedidos()
        {
            cnn.DeleteAll<ItemListaUltimosPedidos>();
        }

        public void Insertar(ItemProducto modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(ItemProducto modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(ItemProducto modelo)
        {
            cnn.Delete(modelo);
        }

        public ItemProducto ConsultarItemProducto(int id)
        {
            // Matches on IdProducto; the two queries below filter the same table by category or by
            // brand.
            return cnn.Table<ItemProducto>().FirstOrDefault(p => p.IdProducto == id);
        }

        public List<ItemProducto> ConsultarItemProducto()
        {
            return cnn.Table<ItemProducto>().ToList();
        }

        public void VaciarTablaItemProducto()
        {
            cnn.DeleteAll<ItemProducto>();
        }

        public List<ItemProducto> ConsultarItemProductoPorCategoria(int id)
        {
            // With IdCategoria = 7, only rows whose IdCategoria column is exactly 7 come back;
            // products in child categories of 7 are not included.
            return cnn.Query<ItemProducto>("SELECT * FROM ItemProducto WHERE IdCategoria = ?", id);
        }

        public List<ItemProducto> ConsultarItemProductoPorMarca(int id)
        {
            return cnn.Query<ItemProducto>("SELECT * FROM ItemProducto WHERE IdMarca = ?", id);
        }

        public void Insertar(PedidoTemporal modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(PedidoTemporal modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(PedidoTemporal modelo)
        {
            cnn.Delete(modelo);
        }

        public PedidoTemporal ConsultarPedidoTemporal(int id)
        {
            return cnn.Table<PedidoTemporal>().FirstOrDefault(p => p.Id == id);
        }

        public List<PedidoTemporal> ConsultarPedidoTemporal()
        {
            return cnn.Table<PedidoTemporal>().ToList();
        }

        public void VaciarTablaPedidoTemporal()
        {
            cnn.DeleteAll<PedidoTemporal>();
        }


        public void Insertar(UltimosPedidos modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(UltimosPedidos modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(UltimosPedidos modelo)
        {
            cnn.Delete(modelo);
        }

        public UltimosPedidos ConsultarUltimosPedidos(int id)
        {
            // Matches on IdPedido whatever the ParaSincronizar flag holds; the next method adds
            // that flag as a filter.
            return cnn.Table<UltimosPedidos>().FirstOrDefault(p => p.IdPedido == id);
        }

        public UltimosPedidos ConsultarUltimosPedidosNoSincronizables(int id)
        {
            // Adds the ParaSincronizar condition to the lookup, so an order that exists but has
            // ParaSincronizar set yields the default just as a missing order does.
            return cnn.Table<UltimosPedidos>().FirstOrDefault(p => p.IdPedido == id && !p.ParaSincronizar);
        }

        public List<UltimosPedidos> ConsultarUltimosPedidos()
        {
            return cnn.Table<UltimosPedidos>().ToList();
        }

        public void VaciarTablaUltimosPedidos()
        {
            cnn.DeleteAll<UltimosPedidos>();
        }

        public void Insertar(Clientes modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(Clientes modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(Clientes modelo)
        {
            cnn.Delete(modelo);
        }

        public Clientes ConsultarClientes(int id)
        {
            // Matches on IdCliente, the same column used by ConsultarItemListaClientes(int).
            return cnn.Table<Clientes>().FirstOrDefault(p => p.IdCliente == id);
        }

        public List<Clientes> ConsultarClientes()
        {
            return cnn.Table<Clientes>().ToList();
        }

        public void VaciarTablaClientes()
        {
            cnn.DeleteAll<Clientes>();
        }

        public List<Clientes> BuscarClientePorNombre(string nombre)
        {
            // When the text is not an integer, the number is set to -1 so that the Numero
            // comparison below matches only a client whose Numero is -1. Example: "42" parses and
            // searches by number and by name, while "ana" gives -1 and searches in practice by
            // name alone.
            if (!int.TryParse(nombre, out int asNumero))
            {
                asNumero = -1;
            }

            // Both sides are lowercased so the name match ignores case. A result is kept if either
            // the name contains the text or the number equals the parsed value.
            return cnn.Table<Clientes>().Where(cliente => cliente.Nombre.ToLower().Contains(nombre.ToLower()) || cliente.Numero == asNumero).ToList();
        }

        public void Insertar(Marcas modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(Marcas modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(Marcas modelo)
        {
            cnn.Delete(modelo);
        }

        public Marcas ConsultarMarcas(int id)
        {
            return cnn.Table<Marcas>().FirstOrDefault(p => p.Id == id);
        }

        public List<Marcas> ConsultarMarcas()
        {
            return cnn.Table<Marcas>().ToList();
        }

        public void VaciarTablaMarcas()
        {
            cnn.DeleteAll<Marcas>();
        }

        public void Insertar(Categorias modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(Categorias modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(Categorias modelo)
        {
            cnn.Delete(modelo);
        }

        public Categorias ConsultarCategorias(int id)
        {
            // Matches on IdCategoria, like the ItemCategoria lookup.
            return cnn.Table<Categorias>().FirstOrDefault(p => p.IdCategoria == id);
        }

        public List<Categorias> ConsultarCategorias()
        {
           return cnn.Table<Categorias>().ToList();
        }

        public void VaciarTablaCategorias()
        {
            cnn.DeleteAll<Categorias>();
        }

        public List<Categorias> BuscarCategoriaPorIdPadre(int id)
        {
            // Yields only the direct children of the given category, as the ItemCategoria query on
            // IdCategoriaPadre does.
            return cnn.Query<Categorias>("SELECT * FROM Categorias WHERE IdCategoriaPadre = ?", id);
        }

        public void Insertar(Productos modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(Productos modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(Productos modelo)
        {
            cnn.Delete(modelo);
        }

        public Productos ConsultarProductos(int id)
        {
            // Matches on IdProducto; the listing and the searches below return whole Productos
            // rows.
            return cnn.Table<Productos>().FirstOrDefault(p => p.IdProducto == id);
        }

        public List<Productos> ConsultarProductos()
        {
            return cnn.Table<Productos>().ToList();

        }

        public void VaciarTablaProductos()
        {
            cnn.DeleteAll<Productos>();
        }

        public List<Productos> BuscarProductosPorNombre(string nombre)
        {
            // Filters in two stages. The first Where is turned into SQL, and its IdProducto > 0
            // clause lets through every row with a positive id, so it narrows little. AsEnumerable
            // then moves the second Where into memory, where Numero.ToString() can be tested and
            // both name and text are lowercased. Example: the text "12" keeps a product numbered
            // 1234 and one named "Caja 12".
            return cnn.Table<Productos>().Where(producto => producto.Nombre.ToLower().Contains(nombre) || producto.IdProducto > 0).AsEnumerable().Where(producto => producto.Numero.ToString().Contains(nombre) || producto.Nombre.ToLower().Contains(nombre.ToLower())).ToList();
        }

        public List<Productos> BuscarProductosPorIdCategoria(int id)
        {
            // Same filtering as ConsultarItemProductoPorCategoria, but on the Productos table.
            return cnn.Query<Productos>("SELECT * FROM Productos WHERE IdCategoria = ?", id);
        }

        public List<Productos> BuscarProductosPorIdMarca(int id)
        {
            // Returns every product of the brand, whatever its category.
            return cnn.Query<Productos>("SELECT * FROM Productos WHERE IdMarca = ?", id);
        }

        public void Insertar(Pedidos modelo)
        {
            cnn.Insert(modelo);
        }

        public void Actualizar(Pedidos modelo)
        {
            cnn.Update(modelo);
        }

        public void Eliminar(Pedidos modelo)
        {
            cnn.Delete(modelo);
        }

        public Pedidos ConsultarPedidos(int id)
        {
            // Matches on IdPedido, the same column as the UltimosPedidos lookups.
            return cnn.Table<Pedidos>().FirstOrDefault(p => p.IdPedido == id);
        }

        public List<Pedidos> ConsultarPedidos()
        {
            return cnn.Table<Pedidos>().ToList();
        }

        public void VaciarTablaPedidos()
        {
            // Clears all stored orders; unlike VaciarTablaItemCategoriaPorIdPadre, there is no way
            // to remove only some rows by a condition.
            cnn.DeleteAll<Pedidos>();
        }
    }
}
