using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Microsoft.AspNetCore.Builder;
using Xunit;

// The app runs on one stand-in device per process: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new phone (its own data folder, a reset device) and its own back-end replacement
/// on 127.0.0.1, and drives EvleZo through the device console as a person would.
/// </summary>
public abstract class PruebaEvleZo : IAsyncLifetime
{
    protected WebApplication servidor;
    protected string url;

    public async Task InitializeAsync()
    {
        Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.CreateTempSubdirectory("evlezo").FullName);
        Device.Reset();
        servidor = await IniciarServidor();
        url = servidor.Urls.First();
    }

    public async Task DisposeAsync()
    {
        Device.Reset();
        await servidor.DisposeAsync();
    }

    protected static async Task<WebApplication> IniciarServidor(params string[] args)
    {
        var app = Servidor.Crear(args.Append("--urls=http://127.0.0.1:0").ToArray());
        await app.StartAsync();
        return app;
    }

    protected static string Iniciar() => Device.Start(typeof(EvleZo.SpashActivity).Assembly);

    protected static string Run(params string[] comandos)
    {
        string pantalla = null;
        foreach (var comando in comandos) pantalla = Device.Run(comando);
        return pantalla;
    }

    /// <summary>First start: the URL is set on the settings screen, then the employee logs in.</summary>
    protected string Ingresar(string usuario = "jperez", string password = "1234")
    {
        Iniciar();
        Run("ok", "hold logo_img", "type url " + url, "tap left_back_action_bar");
        return Run("type usernameEditText " + usuario, "type passwordEditText " + password, "pick spnPuntoVenta 0", "tap loginButton");
    }
}
