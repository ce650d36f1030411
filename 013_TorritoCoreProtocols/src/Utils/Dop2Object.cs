using System;
using System.Collections.Generic;
using Torrito.Core.Dop2.Dop2Base;

namespace Torrito.Core.Protocols.Utils
{
    /// <summary>
    /// Represents the class of an object across the Torrito devices.
    /// This includes every large object that contains enums or sequences, or is used in multiple settings
    /// </summary>
    public class Dop2Object : Dop2Attribute
    {
        public int NoAttributes { get; set; }

        public Dictionary<UInt16, Dop2Attribute> Attributes { get; set; }

        public Dictionary<int, Type> AttributeToObjectIdMapping { get; set; }

        public override int Size
        {
            get
            {
                // 2 bytes for the attribute count, plus each attribute's own Size, header
                // included. A Dop2Object's own Size has no header of its own.
                var bytes = 2;

                var attrSize = 0;
                foreach (var kvp in Attributes)
                {
                    attrSize += kvp.Value.Size;
                }

                return bytes + attrSize;
            }
        }

        #region Construtor

        /// <summary>
        /// Initialises a new Dop2Object by supplying an byte array
        /// </summary>
        /// <param name="dataBytes">The bytes to parse into this object </param>
        public Dop2Object(byte[] dataBytes)
        {
            // Leaves ID at its default. Parsing starts at once with an empty type mapping, so
            // every struct attribute becomes a plain Dop2Object.
            HasErrors = false;
            DataType = 0x21;
            Data = dataBytes;
            AttributeToObjectIdMapping = new Dictionary<int, Type>();
            NoAttributes = dataBytes.ReadTwoBytes();
            var attributeBytes = new byte[dataBytes.Length - 2];
            Array.Copy(dataBytes, 2, attributeBytes, 0, attributeBytes.Length);
            ParseAttributes(attributeBytes);
            LogAttributeErrors();
        }        

        /// <summary>
        /// Initialises a new Dop2Object
        /// </summary>
        public Dop2Object()
        {
            // Attributes stays null, so Size, GetAsByte and LogAttributeErrors throw until
            // InitAttributes or SetData is called.
            HasErrors = false;
            DataType = 0x21;
        }

        /// <summary>
        /// Initialises a new dop2object by supplying the list of preset attributes
        /// </summary>
        /// <param name="attributes">List of Dop2Attributes preset</param>
        public Dop2Object(List<Dop2Attribute> attributes)
        {
            DataType = 0x21;
            HasErrors = false;
            // InitAttributes sets NoAttributes already. Setting it again here repeats the same
            // value.
            InitAttributes(attributes);
            NoAttributes = attributes.Count;
        }

        /// <summary>
        /// Initialises a new dop2Object by supplying an byte array
        /// </summary>
        /// <param name="objectbytes">The byte array to parse into this object</param>
        public Dop2Object(byte[] objectbytes, Dictionary<int, Type> attributeMapping = null)
            : base(0x0000, 0x21, objectbytes)
        {
            // DataType is set again here although the base call already received 0x21.
            DataType = 0x21;
            AttributeToObjectIdMapping = attributeMapping;
            HasErrors = false;
            // NoAttributes must be set before ParseAttributes, because it drives the parse loop.
            NoAttributes = objectbytes.ReadTwoBytes();

            var attributeBytes = new byte[objectbytes.Length - 2];
            Array.Copy(objectbytes, 2, attributeBytes, 0, attributeBytes.Length);
            ParseAttributes(attributeBytes);
            LogAttributeErrors();
        }

        /// <summary>
        /// Initialises a new Dop2Object by supplying the base values and the object bytes
        /// </summary>
        /// <param name="id">Id of the Dop2Object</param>
        /// <param name="datatype">Datatype 0x21</param>
        /// <param name="objectbytes">Bytes to parse into this object</param>
        public Dop2Object(ushort id, byte datatype, byte[] objectbytes) : base(id, datatype, objectbytes)
        {
            HasErrors = false;
            // The datatype passed in is kept, so an object built from a struct attribute has type
            // 0x10. The type mapping stays null, so nested structs become plain objects.
            NoAttributes = objectbytes.ReadTwoBytes();

            var attributeBytes = new byte[objectbytes.Length - 2];
            Array.Copy(objectbytes, 2, attributeBytes, 0, attributeBytes.Length);
            ParseAttributes(attributeBytes);
            LogAttributeErrors();
        }

        #endregion

        /// <summary>
        /// Get the ID of this object. ID gets masked here by the child classes.
        /// </summary>
        /// <returns>ID of this Dop2Object</returns>
        public virtual int GetObjectId()
        {
            return ID;
        }

        /// <summary>
        /// Selects an Attribute, casts it and returns it
        /// </summary>
        /// <param name="attributeIndex">Id of attribute required</param>
        /// <returns>The cast attribute</returns>
        public Dop2Object GetObject(UInt16 attributeIndex)
        {
            try
            {
                // The attribute is unwrapped when it is a struct. Otherwise it is cast directly,
                // which throws InvalidCastException when the attribute is not a Dop2Object.
                return Attributes[attributeIndex] is Dop2_Struct
                    ? ((Dop2_Struct) Attributes[attributeIndex]).GetObject()
                    : (Dop2Object) Attributes[attributeIndex];
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Initialises the attribute list by converting them into a dictionary
        /// </summary>
        /// <param name="list">List to be converted into the Dictionary attributes</param>
        public void InitAttributes(List<Dop2Attribute> list)
        {
            var newDictionary = new Dictionary<ushort, Dop2Attribute>();
            try
            {
                // On a duplicate or a null key, the attributes after that point are dropped. The
                // ones added so far are kept and HasErrors is set.
                foreach (var attribute in list)
                {
                    newDictionary.Add(attribute.ID, attribute);
                }
            }
            catch (ArgumentNullException)
            {
                HasErrors = true;
                ErrorMessage = "Tried to add Attribute without Id!";
            }
            catch (ArgumentException)
            {
                HasErrors = true;
                ErrorMessage = "Attribute already exists!";
            }
            Attributes = newDictionary;
            // This counts the list length, not the number of entries stored, so it can exceed
            // Attributes.Count after an error.
            NoAttributes = list.Count;
        }

		/// <summary>
		/// Gets the bytes of the Object
		/// </summary>
		/// <returns></returns>
        public override byte[] GetAsByte()
        {
            var objectBytes = new byte[Size];
            // The count is written from the dictionary, not from NoAttributes, so it matches the
            // attributes actually written.
            var attributeCount = BitConverter.GetBytes(Attributes.Count);
            objectBytes[0] = attributeCount[1];
            objectBytes[1] = attributeCount[0];

            CopyAttributesTo(objectBytes);
            return objectBytes;
        }

        private void CopyAttributesTo(byte[] dop)
        {
            var offset = 2;
            foreach (var kvp in Attributes)
            {
                var attributeByte = kvp.Value.GetAsByte();
                Array.Copy(attributeByte, 0, dop, offset, attributeByte.Length);
                // The offset moves by Size, not by the byte length. The two must agree for each
                // attribute type, or the following attributes overlap or leave gaps.
                offset += kvp.Value.Size;
            }
        }

		/// <summary>
		/// sets the data to a new value
		/// </summary>
		/// <param name="dataBytes">Data to set to the</param>
        public void SetData(byte[] dataBytes)
        {
            HasErrors = false;
            Data = dataBytes;
            AttributeToObjectIdMapping = new Dictionary<int, Type>();
            // The type mapping is reset to empty, so nested structs are parsed as plain Dop2Object
            // afterwards.
            NoAttributes = dataBytes.ReadTwoBytes();
            var attributeBytes = new byte[dataBytes.Length - 2];
            Array.Copy(dataBytes, 2, attributeBytes, 0, attributeBytes.Length);
            ParseAttributes(attributeBytes);
            LogAttributeErrors();
        }

		/// <summary>
		/// Parses the attributes contained in the supplied parameter into attributes and saves them inside the dictionary.
		/// If an Attribute already exists inside the List of attributes, it will throw an exception
		/// </summary>
		/// <param name="toParse"></param>
        public void ParseAttributes(byte[] toParse)
        {
            try
            {
                var loadData = new byte[toParse.Length];
                Array.Copy(toParse, loadData, toParse.Length);
                Attributes = new Dictionary<ushort, Dop2Attribute>();
                // Reads exactly NoAttributes entries, each a 2-byte id, a 1-byte type and a value.
                // loadData is trimmed past each entry in turn.
                for (var i = NoAttributes; i > 0; i--)
                {
                    var id = loadData.ReadTwoBytes();
                    var dataType = loadData[2];

                    var copying = new byte[loadData.Length - 3];
                    Array.Copy(loadData, 3, copying, 0, copying.Length);
                    loadData = copying;

                    // For scalar types the value is sliced to its width. Every other type receives
                    // all remaining bytes and reads its own length from them.
                    var value = ParseAttributeValue(dataType, loadData);
					var newAttribute = Dop2AttributeFactory.Create(id, dataType, value, AttributeToObjectIdMapping);
                    if (newAttribute != null)
                    {
                        // A repeated id throws DopParseException. The general catch below
                        // records it as an error, and parsing stops.
                        if (Attributes.ContainsKey(id))
                        {
                            throw new DopParseException(
                                String.Format("Dop2: Attribute with id {0} already exists in {1}", id, GetType().Name));
                        }
                        Attributes.Add(id, newAttribute);
                        if (newAttribute.HasErrors)
                        {
                            HasErrors = true;
                            ErrorMessage += String.Format("Attribute: {0} parsed with errors!", newAttribute.ID);
                            return;
                        }
                        // newAttribute.Size includes a 3-byte header that was already removed, so
                        // the value length is Size minus 3. For example, a U16 has Size 5 and
                        // skips 2 bytes.
                        var offSet = 3;
                        if (loadData.Length > offSet && newAttribute != null)
                        {
                            // When no bytes are left after this attribute, parsing ends early,
                            // even if fewer than NoAttributes have been read.
                            if (loadData.Length - (newAttribute.Size - offSet) <= 0)
                                return;
                            var remainingBytes = new byte[loadData.Length - (newAttribute.Size - offSet)];
                            Array.Copy(loadData, newAttribute.Size - offSet, remainingBytes, 0, remainingBytes.Length);
                            loadData = remainingBytes;
                        }
                    }
                    else
                    {
                        HasErrors = true;
                        ErrorMessage += String.Format("Error parsing object attributes, attribute {0} is null", id);
                        return;
                    }
                }
            }
            catch (OverflowException)
            {
                HasErrors = true;
                ErrorMessage = "Error parsing object attributes ";
            }
            catch (OutOfMemoryException)
            {
                HasErrors = true;
                ErrorMessage = String.Format("Overflow trying to read Dop2 Object with Id {0}", ID);
            }
            catch (Exception)
            {
                HasErrors = true;
                ErrorMessage = String.Format("Error parsing attributes of Dop2 Object with Id {0}", ID);
            }

        }

        private byte[] ParseAttributeValue(int datatype, byte[] source)
        {
            var bytesNeeded = new byte[source.Length];
            // The width groups follow the type codes: 1 to 4 take 1 byte, 5 to 7 take 2, 8 to 10
            // take 4 and 11 to 13 take 8. Type 14 (float) and 15 (double) fall through and receive
            // all remaining bytes, as do the other types.
            if (datatype < 5)
            {
                //1 byte
                bytesNeeded = new byte[1];
            }
            else if (datatype < 8)
            {
                bytesNeeded = new byte[2];
            }
            else if (datatype < 11)
            {
                bytesNeeded = new byte[4];
            }
            else if (datatype < 14)
            {
                bytesNeeded = new byte[8];
            }
            // Throws when fewer bytes remain than the scalar width.
            Array.Copy(source, 0, bytesNeeded, 0, bytesNeeded.Length);
            return bytesNeeded;
        }

        private void LogAttributeErrors()
        {
            // Throws NullReferenceException when ParseAttributes never assigned Attributes.
            Attributes.Values.Each((attribute, index) => attribute.LogErrors());
        }
    }
}
