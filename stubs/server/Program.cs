// Stand-in for the EvleZo back-end server: starts it (dotnet run --project stubs/server -- --urls <url>).
await Servidor.Crear(args).RunAsync();
