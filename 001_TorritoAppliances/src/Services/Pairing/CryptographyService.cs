/*
 * Turns the pairing layer's string inputs into bytes for the crypto provider and back. Keys,
 * initialization vectors and group keys arrive as hex strings, and message text as UTF-8.
 * AESEncrypt and AESDecrypt hex-decode the key and vector, call the provider, and convert the
 * message bytes to or from UTF-8. ComputeSignature hashes the UTF-8 content with the hex group key
 * and returns the MAC as hex. AddPaddingIfNeccessary pads JSON text to a multiple of 16 bytes, and
 * GenerateRandomHexString builds hex strings from the provider's random numbers.
 */
namespace Torrito.Appliances.Services.Pairing
{
    using System;
    using System.Text;
    using Cryptography;

    public class CryptographyService : ICryptographyService
    {
        private ICryptoProvider _cryptoProvider;

        public CryptographyService(ICryptoProvider cryptoProvider)
        {
            _cryptoProvider = cryptoProvider;
        }

        public byte[] AESEncrypt(string key, string initializationVector, string data)
        {
            var requestKeyBytes = StringOfHexValuesToByteArray(key);
            var requestInitializationVectorBytes = StringOfHexValuesToByteArray(initializationVector);
            var utf8EncodingBytes = UTF8StringToByteArray(data);
            return _cryptoProvider.CreateEncryptedMessage(requestKeyBytes, utf8EncodingBytes, requestInitializationVectorBytes);
        }

        public string AESDecrypt(string key, string initializationVector, byte[] data)
        {
            var requestKeyBytes = StringOfHexValuesToByteArray(key);
            var requestInitializationVectorBytes = StringOfHexValuesToByteArray(initializationVector);
            var decryptedMessage = _cryptoProvider.CreateDecryptedMessage(requestKeyBytes, data, requestInitializationVectorBytes);
            return ByteArrayToUTF8String(decryptedMessage);
        }

        public string GenerateRandomHexString(int length)
        {
            string key = "";

            for(int i = 0; i < length; i++)
            {
                // Modulo 16 yields 0 to 15, which "X" formats as one uppercase hex digit. A length
                // of 32 therefore gives 32 digits, or 16 bytes once hex-decoded, and a length of 0
                // returns an empty string.
                var randomUint = _cryptoProvider.GenerateRandomNumber() % 16;

                key += randomUint.ToString("X");
            }

            return key;
        }

        public byte[] UTF8StringToByteArray(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        public string ByteArrayToUTF8String(byte[] byteString)
        {
            return Encoding.UTF8.GetString(byteString, 0, byteString.Length);
        }

        public byte[] StringOfHexValuesToByteArray(string strHexValues)
        {
            // Each byte takes two hex digits, so "0AFF" becomes { 0x0A, 0xFF }. A character
            // outside 0-9 and A-F makes Convert.ToByte throw.
            if (strHexValues.Length % 2 != 0)
            {
                throw new ArgumentException("There should be two characters for each byte. Check string length or consider adding '0' as prefix");
            }

            var hexValuesLength = strHexValues.Length / 2;
            var hexValuesByteArray = new byte[hexValuesLength];

            for (int i = 0; i < hexValuesLength; i++)
            {
                var tempHexValueString = strHexValues.Substring(i * 2, 2);
                hexValuesByteArray[i] = Convert.ToByte(tempHexValueString, 16);
            }

            return hexValuesByteArray;
        }

        /// <summary>
        /// AesCbc in PCLCrypto adds no padding, so the length is raised to a multiple of 16. The
        /// length is counted in UTF-8 bytes.
        /// </summary>
        public string AddPaddingIfNeccessary(string jsonString)
        {
            var utf8ByteCount = Encoding.UTF8.GetByteCount(jsonString);

            if(jsonString.Length == 0 || utf8ByteCount % 16 == 0)
            {
                return jsonString;
            }

            int lastCharacterIndex = jsonString.Length - 1;

            if (!jsonString[lastCharacterIndex].Equals('}') && !jsonString[lastCharacterIndex].Equals(']'))
            {
                throw new ArgumentException("Method should be applied only to JSON formatted strings.");
            }

            // The spaces go in front of the closing brace or bracket, so the text stays valid
            // JSON. For {"a":1}, which is 7 bytes, 9 spaces are inserted, making 16 bytes.
            var stringOfPaddingSpaces = new string(' ', 16 - utf8ByteCount % 16);

            return jsonString.Insert(lastCharacterIndex, stringOfPaddingSpaces);
        }

        public string ComputeSignature(string signedContent, string groupKey)
        {
            var groupKeyBytes = StringOfHexValuesToByteArray(groupKey);
            var utf8EncodingBytes = UTF8StringToByteArray(signedContent);
            var byteMac = _cryptoProvider.CreateMacHash(groupKeyBytes, utf8EncodingBytes);

            // BitConverter.ToString gives "AB-CD-..." and removing the dashes leaves 64 uppercase
            // hex characters for the 32-byte digest.
            return BitConverter.ToString(byteMac).Replace("-", string.Empty);
        }
    }
}
