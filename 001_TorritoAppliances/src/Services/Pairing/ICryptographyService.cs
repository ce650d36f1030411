/*
 * String-level crypto helpers: AES encryption and decryption with a string key and IV, hex and
 * UTF-8 conversions, padding of JSON text, random hex strings and a signature computed from a
 * group key.
 */
namespace Torrito.Appliances.Services.Pairing
{
    public interface ICryptographyService
    {
        byte[] AESEncrypt(string key, string initializationVector, string data);

        string AESDecrypt(string key, string initializationVector, byte[] data);

        string GenerateRandomHexString(int length);

        byte[] StringOfHexValuesToByteArray(string strHexValues);

        byte[] UTF8StringToByteArray(string str);

        string ByteArrayToUTF8String(byte[] byteString);

        string AddPaddingIfNeccessary(string jsonString);

        string ComputeSignature(string signedContent, string groupKey);
    }
}
