/*
 * Turns a DOP2 rest action into a binary message. The unit and the object id are cut from the
 * resource after "/DOP2/". Each "$n" in the hex template is replaced by its parameter's bytes as
 * lowercase hex. The finished hex text is then converted to bytes and handed to a Dop2Client built
 * over the given rest client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Dop2;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationWriter.Strategies
{
    /// <summary>
    /// Fills the hex payload template of a "/DOP2/{unit}/{objectId}" action and writes it as a
    /// DOP2 message. Placeholder "$n" takes payload parameter n (counted from 1) as hex bytes.
    /// </summary>
    internal class Dop2WriteStrategy : IWriteStrategy
    {
        private const string Dop2Marker = "/DOP2/";

        private IDop2Client Dop2Client { get; }

        public Dop2WriteStrategy(IRestClient restClient)
        {
            Dop2Client = new Dop2Client(restClient);
        }

        public async Task WriteAsync(Device device, IDomainProperty domainProperty, Rest restAction, Dictionary<ParameterName, object> parameters)
        {
            // For ".../DOP2/2/1586" this yields ["2", "1586"]. At least two segments must follow
            // the marker, and any further segments are ignored.
            var resource = restAction.Resource.Substring(restAction.Resource.IndexOf(Dop2Marker) + Dop2Marker.Length).Split('/');
            // A missing template becomes empty, so placeholders have nothing to replace and the
            // message sent is empty.
            var payload = restAction.Payload ?? string.Empty;
            var payloadParameters = restAction.PayloadParameters ?? new List<PayloadParameter>();

            // Highest number first, so "$1" never eats the start of "$10".
            for (var i = payloadParameters.Count - 1; i >= 0; i--)
            {
                // Unlike the cloud strategy, every parameter is evaluated and converted even when
                // its placeholder is absent. Each parameter therefore needs a value and a type
                // that ToHex supports.
                payload = payload.Replace("$" + (i + 1), ToHex(payloadParameters[i], payloadParameters[i].GetValue(parameters, domainProperty)));
            }

            await Dop2Client.WriteMessageAsync(device, resource[0], resource[1], HexToBytes(payload));
        }

        /// <summary>
        /// Endian "lsb" puts the lowest byte first; anything else the highest, as DOP2 sends it.
        /// </summary>
        private static string ToHex(PayloadParameter parameter, object value)
        {
            byte[] bytes;
            switch (value)
            {
                // Single-byte values need no ordering; the wider types get their bytes from
                // BitConverter in the machine's order.
                case bool b: bytes = new[] { (byte)(b ? 1 : 0) }; break;
                case byte b: bytes = new[] { b }; break;
                case sbyte b: bytes = new[] { (byte)b }; break;
                case ushort v: bytes = BitConverter.GetBytes(v); break;
                case short v: bytes = BitConverter.GetBytes(v); break;
                case uint v: bytes = BitConverter.GetBytes(v); break;
                case int v: bytes = BitConverter.GetBytes(v); break;
                case ulong v: bytes = BitConverter.GetBytes(v); break;
                case long v: bytes = BitConverter.GetBytes(v); break;
                default: throw new NotSupportedException($"Datatype {value?.GetType()} is not supported!");
            }
            var lowestByteFirst = string.Equals(parameter.Format?.Endian, "lsb", StringComparison.OrdinalIgnoreCase);
            // The bytes are reversed only when the machine order and the wanted order differ. For
            // example, ushort 258 on a little-endian machine gives 02 01. That stays "0201" for
            // "lsb" and is reversed to "0102" otherwise.
            if (BitConverter.IsLittleEndian != lowestByteFirst)
            {
                Array.Reverse(bytes);
            }
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        private static byte[] HexToBytes(string hex)
        {
            // Length / 2 rounds down, so a trailing single digit is ignored. A pair that is not
            // hex makes Convert.ToByte throw FormatException.
            var bytes = new byte[hex.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
