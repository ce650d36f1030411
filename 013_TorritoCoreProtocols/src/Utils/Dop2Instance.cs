using System;
using Torrito.Core.Dop2.Dop2Base;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// An instance of a Dop2Object contains some indizes and the actual object
	/// </summary>
	public class Dop2Instance<T> where T : Dop2Object
	{

		public int Idx1 { get; set; }
		public int Idx2 { get; set; }
	    public T Object { get; set; }
	    public bool HasNext { get; private set; }
	    public int Size
	    {
	        // The object's bytes plus 4 bytes for the two 16-bit indices.
	        get { return Object.Size + 4; }
	    }

        /// <summary>
        /// Instantiates a new Dop2Instance based upon the indizes and the Dop2Object supplied
        /// </summary>
        /// <param name="idx1"> @unknown</param>
        /// <param name="idx2"> @unknown</param>
        /// <param name="presetObject">Dop2Object ( must be subclass of Dop2Object!)</param>
        public Dop2Instance(int idx1, int idx2, T presetObject)
	    {
            // HasNext is true whenever the two indices differ.
            HasNext = idx1 != idx2;
	        Idx1 = idx1;
	        Idx2 = idx2;
	        Object = presetObject;
	    }

        /// <summary>
        /// InstantiatesDop2Instance by parsing the supplied bytes
        /// </summary>
        /// <param name="instances">Bytes to be parsed into this object</param>
        public Dop2Instance(byte[] instances)
        {
            Idx1 = instances.ReadTwoBytes();
            Idx2 = instances.ReadTwoBytes(2);
            HasNext = Idx1 != Idx2;

            // Everything after the two indices is handed to T. T must have a public constructor
            // that takes a single byte[].
            var copyObjects = new byte[instances.Length - 4];
            Array.Copy(instances, 4, copyObjects, 0, copyObjects.Length);
            Object = (T) Activator.CreateInstance(typeof (T), copyObjects);

        }

        /// <summary>
        /// Gets the bytes of the actual instance
        /// </summary>
        /// <returns>Dop2Object as bytes according with size</returns>
	    internal byte[] GetAsBytes()
	    {
            var returnValues = new byte[Size];
	        var length = BitConverter.GetBytes(Idx1);
	        // Each index is written big-endian, taking the low 16 bits of the int on a
	        // little-endian host.
	        returnValues[0] = length[1];
            returnValues[1] = length[0];

	        length = BitConverter.GetBytes(Idx2);
            returnValues[2] = length[1];
            returnValues[3] = length[0];

	        var objectBytes = Object.GetAsByte();

            // Throws if the object writes more bytes than Size reports.
            Array.Copy(objectBytes,0,returnValues,4,objectBytes.Length);
	        return returnValues;
	    }
	}
}
