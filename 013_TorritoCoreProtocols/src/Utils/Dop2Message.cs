using System;
using System.Collections.Generic;

namespace Torrito.Core.Protocols.Utils
{
    /// <summary>
    /// A Dop2Message is the total message that is send back and forth to communicate with the device.
    /// It includes a number of senders and a number of receivers as well as a Dop2Instance
    /// </summary>
    public class Dop2Message<T>
        where T : Dop2Object
    {
        /// <summary>
        /// Counts the whole message, including the 2-byte length field itself. The length on the
        /// wire is Size - 2.
        /// </summary>
        public int Size { get; set; }

        public int Unit { get; set; }

        public int Id { get; set; }

        public String Padding { get; set; }

        public bool Haserror { get; set; }

        /// <summary>
        /// The initializer runs before every constructor. The list constructor then replaces it
        /// with the caller's list, which it does not copy.
        /// </summary>
        public List<Dop2Instance<T>> Instances { get; private set; } = new List<Dop2Instance<T>>();

        /// <summary>
        /// Initialises the message
        /// </summary>
        /// <param name="instances"> Dop2Instance to add to the message</param>
        /// <param name="unit"> Unit of the message</param>
        /// <param name="id">Id of the message</param>
        public Dop2Message(List<Dop2Instance<T>> instances, int unit, int id)
        {
            Unit = unit;
            Id = id;
            Instances = instances;
            Size = 0;
            foreach (var i in Instances)
            {
                Size += i.Size;
            }
            // Adds the 6 header bytes, 2 each for length, unit and id. For example, two instances
            // of 10 bytes give a Size of 26.
            Size += 6;
        }

        /// <summary>
        /// Initialises the dop2message by parsing the supplied bytes
        /// </summary>
        /// <param name="toParse">Bytes to parse</param>
        public Dop2Message(byte[] toParse)
        {
           // Parsing errors are not thrown from here. Check Haserror afterwards.
           AddDop2Message(toParse);
        }

        public Dop2Message()
        {
            
        }


        /// <summary>
        /// Adds the supplied message bytes to this Dop2Message.
        /// Parses the message header and adds the contained instance
        /// </summary>
        /// <param name="toParse">Bytes to be added to the Dop2Message</param>
        public void AddDop2Message(byte[] toParse)
        {
            try
            {
                var messageSize = toParse.ReadTwoBytes();
                // The length field does not count itself, so 2 is added to match the Size
                // convention.
                messageSize += 2;
                // Later messages add only their instance bytes; the header is counted once.
                Size = Instances.Count == 0 ? messageSize : Size + messageSize - 6;
                
                Unit = toParse.ReadTwoBytes(2);
                Id = toParse.ReadTwoBytes(4);

                // Everything after the 6-byte header is handed on. The length field is not used to
                // bound it.
                var loadBytes = new byte[toParse.Length - 6];
                Array.Copy(toParse, 6, loadBytes, 0, loadBytes.Length);
                ParseInstances(loadBytes);
            }
            catch (IndexOutOfRangeException)
            {
                // Only index errors are caught. Other exceptions from parsing the instance reach
                // the caller.
                Haserror = true;
            }

        }

        private void ParseInstances(byte[] instanceBytes)
        {
            // Everything after the header is parsed as exactly one instance, even when more
            // follow.
            var instance = new Dop2Instance<T>(instanceBytes);
            Instances.Add(instance);
        }

        /// <summary>
        /// Gets the bytes of the Dop2Message
        /// </summary>
        /// <returns>Dop as bytes</returns>
        public byte[] GetAsByte()
        {
            // The buffer is sized from Size, which is not recomputed. Instances added to the list
            // after construction are not counted in it, and copying them can overflow the buffer.
            var returnArray = new byte[Size];
            // Every 16-bit header field is written big-endian by taking bytes 1 and 0 of the
            // little-endian int. This assumes a little-endian host.
            var length = BitConverter.GetBytes(Size - 2);
            returnArray[0] = length[1];
            returnArray[1] = length[0];

            length = BitConverter.GetBytes(Unit);
            returnArray[2] = length[1];
            returnArray[3] = length[0];

            length = BitConverter.GetBytes(Id);
            returnArray[4] = length[1];
            returnArray[5] = length[0];

            var offset = 6;
            for (var i = 0; i < Instances.Count; i++)
            {
                var convertedInstancebytes = Instances[i].GetAsBytes();
                Array.Copy(convertedInstancebytes, 0, returnArray, offset, convertedInstancebytes.Length);
                offset += convertedInstancebytes.Length;
            }
            return returnArray;
        }
    }
}
