/*
 * Gives the pairing code AES-CBC encryption and decryption, HMAC-SHA256 hashing and random numbers
 * through PCLCrypto's WinRTCrypto API. The AES-CBC algorithm provider is opened once per instance
 * and shared by encryption and decryption. Each of those calls builds its own key object from the
 * raw key bytes.
 */
namespace Torrito.Appliances.Services.Pairing.Cryptography
{
    using System.Linq;

    using PCLCrypto;

    public class CryptoProvider : ICryptoProvider
    {
        private ISymmetricKeyAlgorithmProvider _symmetricAlgorithm;

        public CryptoProvider()
        {
            _symmetricAlgorithm = WinRTCrypto.SymmetricKeyAlgorithmProvider.OpenAlgorithm(SymmetricAlgorithm.AesCbc);
        }

        public byte[] CreateMacHash(byte[] key, byte[] data)
        {
            var hmacSha256Provider = WinRTCrypto.MacAlgorithmProvider.OpenAlgorithm(MacAlgorithm.HmacSha256);
            var crHash = hmacSha256Provider.CreateHash(key);
            crHash.Append(data);
            // GetValueAndReset returns the 32-byte HMAC-SHA256 digest of the data appended under
            // this key.
            return crHash.GetValueAndReset();
        }

        public byte[] CreateEncryptedMessage(byte[] key, byte[] data, byte[] initVector)
        {
            var symmetricKey = _symmetricAlgorithm.CreateSymmetricKey(key);

            // Decrypting the result needs the same key bytes and the same initialization vector
            // passed to CreateDecryptedMessage.
            return WinRTCrypto.CryptographicEngine.Encrypt(symmetricKey, data, initVector);
        }

        public byte[] CreateDecryptedMessage(byte[] key, byte[] data, byte[] initVector)
        {
            var symmetricKey = _symmetricAlgorithm.CreateSymmetricKey(key);
            var decryptedMessage = WinRTCrypto.CryptographicEngine.Decrypt(symmetricKey, data, initVector);

            return decryptedMessage;
        }

        public uint GenerateRandomNumber()
        {
            return WinRTCrypto.CryptographicBuffer.GenerateRandomNumber();
        }
    }
}
