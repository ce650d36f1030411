// Stand-in for the PCLCrypto library (not served by NuGet): the calls the pairing CryptoProvider
// makes (AES-CBC without padding, HMAC-SHA256, a random number), handed on to
// System.Security.Cryptography.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum SymmetricAlgorithm
    {
        AesCbc
    }

    public enum MacAlgorithm
    {
        HmacSha256
    }

    public interface ICryptographicKey
    {
    }

    public interface ISymmetricKeyAlgorithmProvider
    {
        ICryptographicKey CreateSymmetricKey(byte[] keyMaterial);
    }

    public interface IMacAlgorithmProvider
    {
        CryptographicHash CreateHash(byte[] keyMaterial);
    }

    public static class WinRTCrypto
    {
        public static SymmetricKeyAlgorithmProviderFactory SymmetricKeyAlgorithmProvider { get; } = new SymmetricKeyAlgorithmProviderFactory();
        public static MacAlgorithmProviderFactory MacAlgorithmProvider { get; } = new MacAlgorithmProviderFactory();
        public static CryptographicEngine CryptographicEngine { get; } = new CryptographicEngine();
        public static CryptographicBuffer CryptographicBuffer { get; } = new CryptographicBuffer();
    }

    public class SymmetricKeyAlgorithmProviderFactory
    {
        /// <summary>
        /// The algorithm argument is ignored and AES-CBC is always opened, whereas PCLCrypto opens
        /// the algorithm that is asked for.
        /// </summary>
        public ISymmetricKeyAlgorithmProvider OpenAlgorithm(SymmetricAlgorithm algorithm) => new AesCbcProvider();

        private class AesCbcProvider : ISymmetricKeyAlgorithmProvider
        {
            public ICryptographicKey CreateSymmetricKey(byte[] keyMaterial) => new SymmetricKey((byte[])keyMaterial.Clone());
        }
    }

    internal class SymmetricKey : ICryptographicKey
    {
        public SymmetricKey(byte[] key) { Key = key; }
        public byte[] Key { get; }
    }

    public class MacAlgorithmProviderFactory
    {
        /// <summary>
        /// The algorithm argument is ignored and HMAC-SHA256 is always opened, whereas PCLCrypto
        /// opens the algorithm that is asked for.
        /// </summary>
        public IMacAlgorithmProvider OpenAlgorithm(MacAlgorithm algorithm) => new HmacSha256Provider();

        private class HmacSha256Provider : IMacAlgorithmProvider
        {
            public CryptographicHash CreateHash(byte[] keyMaterial) => new CryptographicHash(new HMACSHA256(keyMaterial));
        }
    }

    public class CryptographicHash
    {
        private readonly HMAC _hmac;
        private byte[] _data = new byte[0];

        internal CryptographicHash(HMAC hmac) { _hmac = hmac; }

        public void Append(byte[] data)
        {
            var joined = new byte[_data.Length + data.Length];
            Buffer.BlockCopy(_data, 0, joined, 0, _data.Length);
            Buffer.BlockCopy(data, 0, joined, _data.Length, data.Length);
            _data = joined;
        }

        public byte[] GetValueAndReset()
        {
            var value = _hmac.ComputeHash(_data);
            _data = new byte[0];
            return value;
        }
    }

    public class CryptographicEngine
    {
        public byte[] Encrypt(ICryptographicKey key, byte[] data, byte[] iv)
        {
            using (var aes = CreateAes(key, iv))
            using (var encryptor = aes.CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public byte[] Decrypt(ICryptographicKey key, byte[] data, byte[] iv)
        {
            using (var aes = CreateAes(key, iv))
            using (var decryptor = aes.CreateDecryptor())
            {
                return decryptor.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static Aes CreateAes(ICryptographicKey key, byte[] iv)
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.None;
            aes.Key = ((SymmetricKey)key).Key;
            aes.IV = iv;
            return aes;
        }
    }

    public class CryptographicBuffer
    {
        public uint GenerateRandomNumber()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToUInt32(bytes, 0);
        }
    }
}
