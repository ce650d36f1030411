/*
 * Byte-array crypto primitives: a MAC of data under a key, encryption and decryption with a key
 * and IV, and an unsigned random number.
 */
namespace Torrito.Appliances.Services.Pairing.Cryptography
{
    public interface ICryptoProvider
    {
        byte[] CreateMacHash(byte[] key, byte[] data);

        byte[] CreateEncryptedMessage(byte[] key, byte[] data, byte[] initVector);

        byte[] CreateDecryptedMessage(byte[] key, byte[] data, byte[] initVector);

        uint GenerateRandomNumber();
    }
}
