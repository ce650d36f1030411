/*
 * Gives typed access to a parsed parameter object whose attributes are themselves nested parameter
 * objects. The constructor passes the raw bytes and a map from attribute number to nested type to
 * the base class. Each property reads its entry through GetObject with that number and casts it to
 * the type listed in the map, and a write stores the given object straight into Attributes under
 * the same number. The map, the getter casts and the setter indexes must agree number by number,
 * or a read throws InvalidCastException.
 */
using Torrito.Core.Protocols.Utils;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    /// <summary>
    /// The constructor maps keys 1 to 27 and then 35 and 36. Numbers 28 to 34 have neither a map
    /// entry nor a property here.
    /// </summary>
    public class GLOBAL_PS_ContextParaCCA : Dop2Object
    {
		/// <summary>
		/// Parses the bytes; the nested objects are built as their own types.
		/// </summary>
		public GLOBAL_PS_ContextParaCCA(byte[] data)
		    : base(data, new System.Collections.Generic.Dictionary<int, System.Type> { { 1, typeof(GLOBAL_GenericParameterValueU8) }, { 2, typeof(GLOBAL_GenericParameterValueU8) }, { 3, typeof(GLOBAL_GenericParameterValueU8) }, { 4, typeof(GLOBAL_GenericParameterValueU8) }, { 5, typeof(GLOBAL_GenericParameterValueU8) }, { 6, typeof(GLOBAL_GenericParameterValueU16) }, { 7, typeof(GLOBAL_GenericParameterValueU16) }, { 8, typeof(GLOBAL_GenericParameterValueU16) }, { 9, typeof(GLOBAL_GenericParameterValueU16) }, { 10, typeof(GLOBAL_GenericParameterValueU16) }, { 11, typeof(GLOBAL_GenericParameterValueU16) }, { 12, typeof(GLOBAL_GenericParameterValueU32) }, { 13, typeof(GLOBAL_GenericParameterValueU64) }, { 14, typeof(GLOBAL_GenericParameterValueU64) }, { 15, typeof(GLOBAL_GenericParameterBitmaskU8) }, { 16, typeof(GLOBAL_GenericParameterValueU16) }, { 17, typeof(GLOBAL_GenericParameterValueU16) }, { 18, typeof(GLOBAL_GenericParameterValueU8) }, { 19, typeof(GLOBAL_GenericParameterValueU32) }, { 20, typeof(GLOBAL_GenericParameterValueBool) }, { 21, typeof(GLOBAL_GenericParameterValueBool) }, { 22, typeof(GLOBAL_GenericParameterValueBool) }, { 23, typeof(GLOBAL_GenericParameterValueBool) }, { 24, typeof(GLOBAL_GenericParameterValueBool) }, { 25, typeof(GLOBAL_GenericParameterValueBool) }, { 26, typeof(GLOBAL_GenericParameterValueBool) }, { 27, typeof(GLOBAL_GenericParameterValueBool) }, { 35, typeof(GLOBAL_GenericParameterValueU8) }, { 36, typeof(GLOBAL_GenericParameterValueU8) } })
		{
		}

		/// <summary>
		/// Returns a fixed identifier for this class through the base's override. Every class in
		/// this document returns a different constant.
		/// </summary>
		public override int GetObjectId()
        {
            return 143;
        }
        /// <summary>
        /// Attribute 1. Every property below follows one pattern: the getter casts GetObject(n),
        /// and the setter writes Attributes[n], with n the same key as in the constructor map.
        /// </summary>
        public GLOBAL_GenericParameterValueU8 GrillLevelField
        {
            // The explicit cast throws InvalidCastException if the object held for key 1 is not a
            // GLOBAL_GenericParameterValueU8. A null result passes the cast unchanged.
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(1);}
            // Stores the given reference as is, replacing the whole entry instead of changing a
            // value inside the existing object. It does not go through GetObject.
            set{ this.Attributes[1] = value;}
        }
        public GLOBAL_GenericParameterValueU8 MoistureField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(2);}
            set{ this.Attributes[2] = value;}
        }
        public GLOBAL_GenericParameterValueU8 BrowningField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(3);}
            set{ this.Attributes[3] = value;}
        }
        public GLOBAL_GenericParameterValueU8 DonenessField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(4);}
            set{ this.Attributes[4] = value;}
        }
        public GLOBAL_GenericParameterValueU8 LevelField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(5);}
            set{ this.Attributes[5] = value;}
        }
        /// <summary>
        /// Keys 6 to 11 switch to 16-bit value objects. A key moved between the U8 and U16 groups
        /// must change in the map and in its property together.
        /// </summary>
        public GLOBAL_GenericParameterValueU16 TemperatureField
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(6);}
            set{ this.Attributes[6] = value;}
        }
        public GLOBAL_GenericParameterValueU16 CoreTemperatureField
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(7);}
            set{ this.Attributes[7] = value;}
        }
        public GLOBAL_GenericParameterValueU16 StartBurstOfSteam1Field
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(8);}
            set{ this.Attributes[8] = value;}
        }
        public GLOBAL_GenericParameterValueU16 StartBurstOfSteam2Field
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(9);}
            set{ this.Attributes[9] = value;}
        }
        public GLOBAL_GenericParameterValueU16 StartBurstOfSteam3Field
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(10);}
            set{ this.Attributes[10] = value;}
        }
        public GLOBAL_GenericParameterValueU16 WeightField
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(11);}
            set{ this.Attributes[11] = value;}
        }
        /// <summary>
        /// Key 12 is the first 32-bit value; key 19 further down is the only other U32 in this
        /// class.
        /// </summary>
        public GLOBAL_GenericParameterValueU32 DurationField
        {
            get{ return (GLOBAL_GenericParameterValueU32)this.GetObject(12);}
            set{ this.Attributes[12] = value;}
        }
        /// <summary>
        /// Keys 13 and 14 are the only 64-bit value objects in the map.
        /// </summary>
        public GLOBAL_GenericParameterValueU64 StartAtField
        {
            get{ return (GLOBAL_GenericParameterValueU64)this.GetObject(13);}
            set{ this.Attributes[13] = value;}
        }
        public GLOBAL_GenericParameterValueU64 EndAtField
        {
            get{ return (GLOBAL_GenericParameterValueU64)this.GetObject(14);}
            set{ this.Attributes[14] = value;}
        }
        /// <summary>
        /// Key 15 is the single bitmask-typed attribute in this class.
        /// </summary>
        public GLOBAL_GenericParameterBitmaskU8 MwPowerField
        {
            get{ return (GLOBAL_GenericParameterBitmaskU8)this.GetObject(15);}
            set{ this.Attributes[15] = value;}
        }
        /// <summary>
        /// Keys 16 to 19 do not follow the earlier grouping by width: they are U16, U16, U8 and U32
        /// in that order, each matching its own map entry.
        /// </summary>
        public GLOBAL_GenericParameterValueU16 RfModeField
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(16);}
            set{ this.Attributes[16] = value;}
        }
        public GLOBAL_GenericParameterValueU16 RfEnergyQuantityField
        {
            get{ return (GLOBAL_GenericParameterValueU16)this.GetObject(17);}
            set{ this.Attributes[17] = value;}
        }
        public GLOBAL_GenericParameterValueU8 NumberOfSteamBurstsField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(18);}
            set{ this.Attributes[18] = value;}
        }
        public GLOBAL_GenericParameterValueU32 MwDurationField
        {
            get{ return (GLOBAL_GenericParameterValueU32)this.GetObject(19);}
            set{ this.Attributes[19] = value;}
        }
        /// <summary>
        /// Keys 20 to 27 are all GLOBAL_GenericParameterValueBool, read and written the same way as
        /// the numeric ones.
        /// </summary>
        public GLOBAL_GenericParameterValueBool ShowCalculatedRemainingTimeField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(20);}
            set{ this.Attributes[20] = value;}
        }
        public GLOBAL_GenericParameterValueBool UseRapidHeatingField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(21);}
            set{ this.Attributes[21] = value;}
        }
        public GLOBAL_GenericParameterValueBool SetDoorLockField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(22);}
            set{ this.Attributes[22] = value;}
        }
        public GLOBAL_GenericParameterValueBool UseRotisserieField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(23);}
            set{ this.Attributes[23] = value;}
        }
        public GLOBAL_GenericParameterValueBool UsePreHeatingField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(24);}
            set{ this.Attributes[24] = value;}
        }
        public GLOBAL_GenericParameterValueBool UseCrispFunctionField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(25);}
            set{ this.Attributes[25] = value;}
        }
        public GLOBAL_GenericParameterValueBool UseRapidCoolingField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(26);}
            set{ this.Attributes[26] = value;}
        }
        public GLOBAL_GenericParameterValueBool UseHoldingField
        {
            get{ return (GLOBAL_GenericParameterValueBool)this.GetObject(27);}
            set{ this.Attributes[27] = value;}
        }
        /// <summary>
        /// Keys 35 and 36 come after the gap following 27. The index here must stay 35, not 28, to
        /// match the key in the constructor map.
        /// </summary>
        public GLOBAL_GenericParameterValueU8 DrinksInCoffeeListField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(35);}
            set{ this.Attributes[35] = value;}
        }
        public GLOBAL_GenericParameterValueU8 NextDrinkField
        {
            get{ return (GLOBAL_GenericParameterValueU8)this.GetObject(36);}
            set{ this.Attributes[36] = value;}
        }
    }
}
