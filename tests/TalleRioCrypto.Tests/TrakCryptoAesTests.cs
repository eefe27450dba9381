using System.Security.Cryptography;
using TalleRio.Crypto;
using Xunit;

public class TrakCryptoAesTests
{
    [Fact]
    public void CifraYDescifraConLaMismaClave()
    {
        var aes = new TrakCryptoAes();
        string cifrado = aes.Encrypt("Pedido 42: 3 cajas", "clave");

        Assert.NotEqual("Pedido 42: 3 cajas", cifrado);
        Assert.Equal("Pedido 42: 3 cajas", new TrakCryptoAes().Decrypt(cifrado, "clave"));
    }

    [Fact]
    public void OtraClaveNoDevuelveElTexto()
    {
        var aes = new TrakCryptoAes();
        string cifrado = aes.Encrypt("Pedido 42: 3 cajas", "clave");

        // The padding check rejects a wrong key; in the rare case it passes, the text is garbage.
        string descifrado = null;
        var error = Record.Exception(() => descifrado = aes.Decrypt(cifrado, "otra"));

        Assert.True(error is CryptographicException || descifrado != "Pedido 42: 3 cajas");
    }
}
