/*
 * Encrypts and decrypts strings with AES in CBC mode with PKCS7 padding, using a key derived from
 * a caller's password and a per-device salt. The salt is built once from the device Id and cached,
 * so the same password gives a different key on another device. Encrypt turns text into UTF-8
 * bytes, encrypts them and returns Base64; Decrypt reverses each step with the same derivation
 * settings.
 */
using Plugin.DeviceInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using PCLCrypto;
using static PCLCrypto.WinRTCrypto;
using static PCLCrypto.NetFxCrypto;


namespace TalleRio.Crypto
{
    /// <summary>
    /// AES256 Encryption and Decryption using Cross Platform supported methods
    /// Note that this implementation should work across all mobile platforms 
    /// Note that simulators will generate different keys than actual devices 
    /// because the UniqueKey is used.
    /// </summary>
    public class TrakCryptoAes
    {

        /// <summary>
        /// One provider is shared by Encrypt and Decrypt; each call makes a fresh key object from
        /// it.
        /// </summary>
        ISymmetricKeyAlgorithmProvider _Provider = SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbcPkcs7);


        /// <summary>
        /// Serves both as the minimum salt string length and the maximum salt byte length.
        /// </summary>
        const int _MaxSaltSize = 256;
        byte[] _PasswordSalt = null;

        /// <summary>
        /// Accesses a Password Salt generated from the device Unique ID.
        /// This value is generated once and cached in memory
        /// </summary>
        public byte[] PasswordSalt
        {
            get
            {
                byte[] passwordSalt = null;

                // Only the first read builds the salt; later reads return the cached array.
                if (_PasswordSalt == null)
                {
                    // Password salt is based on the unique ID of the device
                    // Make sure the string is at least 256 chars long
                    string saltString = CrossDeviceInfo.Current.Id;
                    // For example, a 36-character Id is repeated 8 times to give 288 characters.
                    while (saltString.Length < _MaxSaltSize)
                        saltString += CrossDeviceInfo.Current.Id;

                    // Remove any problem characters
                    saltString = saltString.Replace(":", "A")
                                           .Replace(@"/", "B")
                                           .Replace(@"\", "C")
                                           .Replace("-", "D")
                                           .Replace(" ", "E")
                                           .Replace(".", "F")
                                           .Replace("-", "G");
                    passwordSalt = Encoding.UTF8.GetBytes(saltString);

                    // Truncate to max size
                    if (passwordSalt.Length > _MaxSaltSize)
                    {
                        var truncated = new List<byte>();
                        truncated.AddRange(passwordSalt);
                        truncated.RemoveRange(_MaxSaltSize, truncated.Count - _MaxSaltSize);

                        passwordSalt = truncated.ToArray();
                    }

                    _PasswordSalt = passwordSalt;
                }
                else
                {
                    passwordSalt = _PasswordSalt;
                }

                return passwordSalt;
            }
        }



        byte[] CreateDerivedKey(string password, byte[] salt, int keyLengthInBytes = 32, int iterations = 1000)
        {
          
            // Gives keyLengthInBytes bytes from the password and salt, running the given number of
            // iterations.
            return NetFxCrypto.DeriveBytes.GetBytes(password, salt, iterations,keyLengthInBytes);
        }


        #region Encryption

        public string Encrypt(string data, string keyData)
        {
            // 32 bytes makes an AES-256 key.
            var derivedKey = CreateDerivedKey(keyData, PasswordSalt, 32, 1000);

            ICryptographicKey key = _Provider.CreateSymmetricKey(derivedKey);

            byte[] unencryptedData = StringToByteArray(data);

            byte[] encryptedData = CryptographicEngine.Encrypt(key, unencryptedData);
            // Base64 lets the ciphertext travel as a string; Decrypt expects this form.
            string encryptedDataString = Convert.ToBase64String(encryptedData);

            return encryptedDataString;
        }


        #endregion



        #region Decryption

        public string Decrypt(string encryptedData, string keyData)
        {
            // The default arguments match the 32 and 1000 passed by Encrypt, so both sides derive
            // the same key; changing either side breaks data that was already encrypted.
            var derivedKey = CreateDerivedKey(keyData, PasswordSalt);
            ICryptographicKey key = _Provider.CreateSymmetricKey(derivedKey);

            byte[] encryptedDataBytes = Convert.FromBase64String(encryptedData);
            byte[] decryptedDataResult = CryptographicEngine.Decrypt(key, encryptedDataBytes);

            string decryptedString = ByteArrayToString(decryptedDataResult);
            return decryptedString;

        }


        #endregion




        #region PrimitiveConversions
        public string ByteArrayToString(byte[] data)
        {
          // Pairs with StringToByteArray; both use UTF-8, so text comes back unchanged after a
          // round trip.
          return  Encoding.UTF8.GetString(data,0, data.Length);
        }



        public byte[] StringToByteArray(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        #endregion


    }
}
