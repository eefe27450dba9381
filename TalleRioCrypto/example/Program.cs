using System;
using TalleRio.Crypto;

// Encrypts a text with a key, prints the Base64, then decrypts it back: dotnet run -- "<text>" <key>
if (args.Length != 2)
{
    Console.Error.WriteLine("uso: dotnet run --project TalleRioCrypto/example -- \"<texto>\" <clave>");
    return 2;
}

var aes = new TrakCryptoAes();
string cifrado = aes.Encrypt(args[0], args[1]);
Console.WriteLine(cifrado);
Console.WriteLine(aes.Decrypt(cifrado, args[1]));
return 0;
