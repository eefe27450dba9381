// Stand-in for the PCLCrypto package (not served here): the members TrakCryptoAes calls, handing on to .NET's AES and PBKDF2.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum SymmetricAlgorithm { AesCbcPkcs7 }

    public interface ICryptographicKey : IDisposable { }

    public interface ISymmetricKeyAlgorithmProvider
    {
        ICryptographicKey CreateSymmetricKey(byte[] keyMaterial);
    }

    public interface ISymmetricKeyAlgorithmProviderFactory
    {
        ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm);
    }

    public interface ICryptographicEngine
    {
        byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv = null);
        byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv = null);
    }

    public interface IDeriveBytes
    {
        byte[] GetBytes(string keyMaterial, byte[] salt, int iterations, int countBytes);
    }

    public static class WinRTCrypto
    {
        public static ISymmetricKeyAlgorithmProviderFactory SymmetricKeyAlgorithmProvider { get; } = new AesCbc();
        public static ICryptographicEngine CryptographicEngine { get; } = new AesCbc();
    }

    public static class NetFxCrypto
    {
        public static IDeriveBytes DeriveBytes { get; } = new Pbkdf2();
    }

    sealed class AesKey : ICryptographicKey
    {
        public readonly byte[] Material;
        public AesKey(byte[] material) { Material = (byte[])material.Clone(); }
        public void Dispose() { }
    }

    // AES-CBC with PKCS7 padding; no IV given means a zero-filled one.
    sealed class AesCbc : ISymmetricKeyAlgorithmProviderFactory, ISymmetricKeyAlgorithmProvider, ICryptographicEngine
    {
        /// <summary>
        /// The argument is ignored: any value gives this AES-CBC provider, whereas PCLCrypto opens
        /// the algorithm named.
        /// </summary>
        public ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm) => this;
        public ICryptographicKey CreateSymmetricKey(byte[] keyMaterial) => new AesKey(keyMaterial);

        static Aes Crear(ICryptographicKey key)
        {
            var aes = Aes.Create();
            aes.Key = ((AesKey)key).Material;
            return aes;
        }

        public byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv = null)
        {
            using (var aes = Crear(key))
                return aes.EncryptCbc(data, iv ?? new byte[16], PaddingMode.PKCS7);
        }

        public byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv = null)
        {
            using (var aes = Crear(key))
                return aes.DecryptCbc(data, iv ?? new byte[16], PaddingMode.PKCS7);
        }
    }

    // PBKDF2 with HMAC-SHA1 over the UTF-8 password.
    sealed class Pbkdf2 : IDeriveBytes
    {
        public byte[] GetBytes(string keyMaterial, byte[] salt, int iterations, int countBytes)
            => Rfc2898DeriveBytes.Pbkdf2(keyMaterial, salt, iterations, HashAlgorithmName.SHA1, countBytes);
    }
}
