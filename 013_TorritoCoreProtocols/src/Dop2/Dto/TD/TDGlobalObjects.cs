/*
 * Defines thirteen typed views over Dop2Object. Each view fixes one object id and exposes fixed
 * positions of the inherited Attributes collection as strongly typed properties. Each class takes
 * a raw byte array and hands it unchanged to the base constructor. After that, every getter casts
 * the entry at a fixed index to its wrapper type (Dop2_U8, Dop2_U16, Dop2_U32, Dop2_U64,
 * Dop2_Bool, Dop2_AU8, Dop2_AU64 or IWholeNumber) and either unwraps it or returns it, and every
 * setter writes back through that same index. Twelve classes describe a generic parameter:
 * RequestMaskField at index 1, the value and any bounds or arrays in the middle, and IntTypeField
 * at the highest index the class uses, while GLOBAL_PS_AttributesCCA starts at index 0. No
 * accessor checks its index or cast, so the entries in Attributes must match these positions and
 * types.
 */
using System;
using Torrito.Core.Protocols.Utils;

namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
    /// <summary>
    /// Generic parameter whose value is a 32-bit bitmask. SupportedBitsField and CurrentValueField
    /// are separate UInt32 entries, and nothing in this class checks that CurrentValueField sets
    /// only bits that are present in SupportedBitsField.
    /// </summary>
    public class GLOBAL_GenericParameterBitmaskU32 : Dop2Object
    {
        /// <summary>
        /// Adds no checks of its own; if the payload does not match the indices used below and the
        /// base does not reject it, the mismatch shows up only when a property touches that entry.
        /// </summary>
        public GLOBAL_GenericParameterBitmaskU32(Byte[] data)
            : base(data)
        {
        }

        /// <summary>
        /// Fixed id for this object type, the same for every instance whatever bytes were passed
        /// in; each of the thirteen classes here returns a different constant.
        /// </summary>
        public override int GetObjectId()
        {
            return 1559;
        }

        /// <summary>
        /// Index 0 is never accessed by this class. The request mask sits at index 1 as a single
        /// byte, the same slot and wrapper type in all twelve generic-parameter classes.
        /// </summary>
        public Byte RequestMaskField
        {
            get
            {   
            // A direct cast, so an entry of another wrapper type at index 1 throws
            // InvalidCastException here. A null entry passes the cast and then fails on GetData
            // with NullReferenceException.
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            // Updates the wrapper already stored at index 1 instead of putting a new object there,
            // so the entry keeps its object identity.
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        /// <summary>
        /// Held at index 2 as one UInt32; for example 0x0000000B has bits 0, 1 and 3 set.
        /// </summary>
        public UInt32 SupportedBitsField
        {
            get
            {   
            return ((Dop2_U32)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U32)Attributes[2]).SetData(value);
            }
        }

        /// <summary>
        /// Read and written as one UInt32 through the wrapper; the class offers no helper for
        /// setting or clearing single bits.
        /// </summary>
        public UInt32 CurrentValueField
        {
            get
            {   
            return ((Dop2_U32)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U32)Attributes[3]).SetData(value);
            }
        }

        /// <summary>
        /// Read through IWholeNumber rather than a concrete wrapper, so any whole-number wrapper at
        /// index 4 works. The int result is cast to the enum without validation, so a stored 250
        /// comes back as (GLOBAL_EnumValueInterpretation)250 even if no member has that value.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[4]).GetWholeNumber();
            
            }   
            // Casts the enum to int before SetValue, so the wrapper receives the numeric member
            // value; how it stores a number outside its own range is up to the IWholeNumber
            // implementation.
            set
            {   
                ((IWholeNumber)Attributes[4]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// Generic parameter carrying a byte array alongside a single current byte. NumOfElementsField
    /// and ParameterArrayField are independent entries, and nothing in this class ties the count to
    /// the array's length.
    /// </summary>
    public class GLOBAL_GenericParameterValueArrayU8 : Dop2Object
    {
        public GLOBAL_GenericParameterValueArrayU8(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 1561;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        /// <summary>
        /// A single byte at index 2, separate from the array at index 4; this class does not relate
        /// the two.
        /// </summary>
        public Byte CurrentValueField
        {
            get
            {   
            return ((Dop2_U8)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[2]).SetData(value);
            }
        }

        /// <summary>
        /// Being a Byte, the count can hold at most 255, and its setter leaves the array at index 4
        /// untouched.
        /// </summary>
        public Byte NumOfElementsField
        {
            get
            {   
            return ((Dop2_U8)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[3]).SetData(value);
            }
        }

        /// <summary>
        /// Unlike the scalar accessors, this property returns the Dop2_AU8 object held at index 4
        /// instead of unwrapping it into a plain value.
        /// </summary>
        public Dop2_AU8 ParameterArrayField
        {
            get
            {   
            return (Dop2_AU8)Attributes[4];
            }   
            set
            {   
                // Replaces the whole entry instead of calling a setter on the existing one. A null
                // value is stored as is, and a later read then returns null, because casting null
                // does not throw.
                Attributes[4] = value;
            }
        }

        /// <summary>
        /// Sits at index 5 because the array took index 4, keeping IntTypeField at the highest
        /// index this class uses.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[5]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[5]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// Extended byte-array parameter. Compared with GLOBAL_GenericParameterValueArrayU8, it inserts
    /// CurrentValueInfoField at 3 and adds a second array, ValueInfoField, so the count moves to 4,
    /// the arrays to 5 and 6, and IntTypeField to 7.
    /// </summary>
    public class GLOBAL_GenericParameterValueArrayU8Ext : Dop2Object
    {
        public GLOBAL_GenericParameterValueArrayU8Ext(Byte[] data)
            : base(data)
        {
        }

        /// <summary>
        /// Returns 112 rather than the 1561 of the non-extended byte-array class, even though
        /// several property names are shared between them.
        /// </summary>
        public override int GetObjectId()
        {
            return 112;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public Byte CurrentValueField
        {
            get
            {   
            return ((Dop2_U8)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[2]).SetData(value);
            }
        }

        /// <summary>
        /// A single byte at index 3. ValueInfoField at index 6 is a separate array entry, and this
        /// class derives neither from the other.
        /// </summary>
        public Byte CurrentValueInfoField
        {
            get
            {   
            return ((Dop2_U8)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[3]).SetData(value);
            }
        }

        /// <summary>
        /// The count moved to index 4 here; as in the non-extended class, no code compares it with
        /// either array's length.
        /// </summary>
        public Byte NumOfElementsField
        {
            get
            {   
            return ((Dop2_U8)Attributes[4]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[4]).SetData(value);
            }
        }

        public Dop2_AU8 ParameterArrayField
        {
            get
            {   
            return (Dop2_AU8)Attributes[5];
            }   
            set
            {   
                Attributes[5] = value;
            }
        }

        /// <summary>
        /// Like ParameterArrayField, the getter returns the stored array wrapper and the setter
        /// replaces the entry at index 6 as a whole, null included.
        /// </summary>
        public Dop2_AU8 ValueInfoField
        {
            get
            {   
            return (Dop2_AU8)Attributes[6];
            }   
            set
            {   
                Attributes[6] = value;
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[7]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[7]).SetValue((int)value);
            }
        }

    }
    /// <summary>
    /// Extended 64-bit array parameter. Bounds and current value are UInt64 at indices 2 to 4, the
    /// element count is a byte at 5, a UInt64 array follows at 6 and a byte array at 7, and
    /// IntTypeField is last at 8.
    /// </summary>
    public class GLOBAL_GenericParameterValueArrayU64Ext : Dop2Object
    {
        public GLOBAL_GenericParameterValueArrayU64Ext(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 201;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        /// <summary>
        /// Min, Max and CurrentValue are stored independently, and no setter here checks that the
        /// current value lies between the bounds.
        /// </summary>
        public UInt64 MinField
        {
            get
            {   
            return ((Dop2_U64)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U64)Attributes[2]).SetData(value);
            }
        }

        public UInt64 MaxField
        {
            get
            {   
            return ((Dop2_U64)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U64)Attributes[3]).SetData(value);
            }
        }

        public UInt64 CurrentValueField
        {
            get
            {   
            return ((Dop2_U64)Attributes[4]).GetData();
            
            }   
            set
            {   
                ((Dop2_U64)Attributes[4]).SetData(value);
            }
        }

        /// <summary>
        /// A Byte, so at most 255. Neither array setter updates it, and it is not compared with
        /// either array's length.
        /// </summary>
        public Byte NumberOfElementsField
        {
            get
            {   
            return ((Dop2_U8)Attributes[5]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[5]).SetData(value);
            }
        }

        public Dop2_AU64 ParameterArrayField
        {
            get
            {   
            return (Dop2_AU64)Attributes[6];
            }   
            set
            {   
                Attributes[6] = value;
            }
        }

        /// <summary>
        /// A byte array paired with the UInt64 array at index 6; the class does not check that the
        /// two lengths match.
        /// </summary>
        public Dop2_AU8 ParameterArrayExtField
        {
            get
            {   
            return (Dop2_AU8)Attributes[7];
            }   
            set
            {   
                Attributes[7] = value;
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[8]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[8]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// Boolean parameter with only a mask, a value and IntTypeField. The value therefore sits at
    /// index 2 and IntTypeField at 3, unlike the numeric parameters that carry bounds.
    /// </summary>
    public class GLOBAL_GenericParameterValueBool : Dop2Object
    {
        public GLOBAL_GenericParameterValueBool(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 1556;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public Boolean CurrentValueField
        {
            get
            {   
            // Reads through Dop2_Bool, so how true and false are encoded in the payload is left to
            // that wrapper.
            return ((Dop2_Bool)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_Bool)Attributes[2]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[3]).SetValue((int)value);
            }
        }

    }
    /// <summary>
    /// Same three-entry layout and wrapper types as GLOBAL_GenericParameterValueBool; only the id
    /// returned by GetObjectId differs.
    /// </summary>
    public class GLOBAL_GenericParameterValueReadOnlyBool : Dop2Object
    {
        public GLOBAL_GenericParameterValueReadOnlyBool(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 230;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public Boolean CurrentValueField
        {
            get
            {   
            return ((Dop2_Bool)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_Bool)Attributes[2]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[3]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// Byte counterpart of the read-only boolean class: mask at 1, a Dop2_U8 value at 2 and
    /// IntTypeField at 3, with no bounds or step entries.
    /// </summary>
    public class GLOBAL_GenericParameterValueReadOnlyU8 : Dop2Object
    {
        public GLOBAL_GenericParameterValueReadOnlyU8(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 231;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public Byte CurrentValueField
        {
            get
            {   
            return ((Dop2_U8)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[2]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[3]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// Same shape as the read-only byte class, except that the value at index 2 is a UInt16 read
    /// through Dop2_U16.
    /// </summary>
    public class GLOBAL_GenericParameterValueReadOnlyU16 : Dop2Object
    {
        public GLOBAL_GenericParameterValueReadOnlyU16(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 233;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public UInt16 CurrentValueField
        {
            get
            {   
            return ((Dop2_U16)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[2]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[3]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[3]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// Bounded byte parameter. Min, Max, CurrentValue and StepSize occupy indices 2 to 5 in that
    /// order, and IntTypeField follows at 6. The U16, U32 and U64 classes below keep exactly this
    /// order and change only the wrapper type of the four middle entries.
    /// </summary>
    public class GLOBAL_GenericParameterValueU8 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU8(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 1552;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public Byte MinField
        {
            get
            {   
            return ((Dop2_U8)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[2]).SetData(value);
            }
        }

        public Byte MaxField
        {
            get
            {   
            return ((Dop2_U8)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[3]).SetData(value);
            }
        }

        /// <summary>
        /// The setter passes the byte straight to the wrapper; this class neither clamps it to
        /// MinField and MaxField nor rounds it to StepSizeField.
        /// </summary>
        public Byte CurrentValueField
        {
            get
            {   
            return ((Dop2_U8)Attributes[4]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[4]).SetData(value);
            }
        }

        /// <summary>
        /// Stored as its own entry at index 5; nothing in this class applies it to
        /// CurrentValueField.
        /// </summary>
        public Byte StepSizeField
        {
            get
            {   
            return ((Dop2_U8)Attributes[5]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[5]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[6]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[6]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// 16-bit version of the bounded parameter. The index order is the same as in
    /// GLOBAL_GenericParameterValueU8, but every numeric entry is a Dop2_U16, while
    /// RequestMaskField stays a byte.
    /// </summary>
    public class GLOBAL_GenericParameterValueU16 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU16(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 1553;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public UInt16 MinField
        {
            get
            {   
            return ((Dop2_U16)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[2]).SetData(value);
            }
        }

        public UInt16 MaxField
        {
            get
            {   
            return ((Dop2_U16)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[3]).SetData(value);
            }
        }

        /// <summary>
        /// A UInt16 at index 4, written without any comparison to the bounds at 2 and 3.
        /// </summary>
        public UInt16 CurrentValueField
        {
            get
            {   
            return ((Dop2_U16)Attributes[4]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[4]).SetData(value);
            }
        }

        public UInt16 StepSizeField
        {
            get
            {   
            return ((Dop2_U16)Attributes[5]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[5]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[6]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[6]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// 32-bit version of the bounded parameter. Apart from the Dop2_U32 casts and its id, it
    /// matches the U16 class member for member.
    /// </summary>
    public class GLOBAL_GenericParameterValueU32 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU32(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 1554;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public UInt32 MinField
        {
            get
            {   
            return ((Dop2_U32)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U32)Attributes[2]).SetData(value);
            }
        }

        public UInt32 MaxField
        {
            get
            {   
            return ((Dop2_U32)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U32)Attributes[3]).SetData(value);
            }
        }

        /// <summary>
        /// Same rule as the smaller widths: the value is taken as given, with no clamping or step
        /// rounding.
        /// </summary>
        public UInt32 CurrentValueField
        {
            get
            {   
            return ((Dop2_U32)Attributes[4]).GetData();
            
            }   
            set
            {   
                ((Dop2_U32)Attributes[4]).SetData(value);
            }
        }

        public UInt32 StepSizeField
        {
            get
            {   
            return ((Dop2_U32)Attributes[5]).GetData();
            
            }   
            set
            {   
                ((Dop2_U32)Attributes[5]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[6]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[6]).SetValue((int)value);
            }
        }

    }

    /// <summary>
    /// 64-bit version of the bounded parameter, with Dop2_U64 entries at indices 2 to 5. Unlike
    /// GLOBAL_GenericParameterValueArrayU64Ext, it has a step size and no count or arrays, so
    /// IntTypeField sits at 6 instead of 8.
    /// </summary>
    public class GLOBAL_GenericParameterValueU64 : Dop2Object
    {
        public GLOBAL_GenericParameterValueU64(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 1555;
        }

        public Byte RequestMaskField
        {
            get
            {   
            return ((Dop2_U8)Attributes[1]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[1]).SetData(value);
            }
        }

        public UInt64 MinField
        {
            get
            {   
            return ((Dop2_U64)Attributes[2]).GetData();
            
            }   
            set
            {   
                ((Dop2_U64)Attributes[2]).SetData(value);
            }
        }

        public UInt64 MaxField
        {
            get
            {   
            return ((Dop2_U64)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U64)Attributes[3]).SetData(value);
            }
        }

        public UInt64 CurrentValueField
        {
            get
            {   
            return ((Dop2_U64)Attributes[4]).GetData();
            
            }   
            set
            {   
                ((Dop2_U64)Attributes[4]).SetData(value);
            }
        }

        public UInt64 StepSizeField
        {
            get
            {   
            return ((Dop2_U64)Attributes[5]).GetData();
            
            }   
            set
            {   
                ((Dop2_U64)Attributes[5]).SetData(value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumValueInterpretation IntTypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumValueInterpretation)((IWholeNumber)Attributes[6]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[6]).SetValue((int)value);
            }
        }

    }
    /// <summary>
    /// Flat status record rather than a generic parameter. It starts at index 0 and mixes enums
    /// read through IWholeNumber with byte, UInt16 and UInt32 wrappers. No accessor covers index
    /// 15, so the properties jump from TotalProgramStepsField at 14 to ContinueCookingField at 16.
    /// </summary>
    public class GLOBAL_PS_AttributesCCA : Dop2Object
    {
        public GLOBAL_PS_AttributesCCA(Byte[] data)
            : base(data)
        {
        }

        public override int GetObjectId()
        {
            return 160;
        }

        /// <summary>
        /// Index 0 is used here, unlike in the generic-parameter classes. Whatever number the
        /// wrapper holds is cast to GLOBAL_EnumPrgId without a range check.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumPrgId ProgIdField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumPrgId)((IWholeNumber)Attributes[0]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[0]).SetValue((int)value);
            }
        }

        /// <summary>
        /// Phase and sub-phase are separate entries at 1 and 2, each with its own enum type, and
        /// the class does not check that they are consistent with each other.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumPPhaseId ProgPhaseField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumPPhaseId)((IWholeNumber)Attributes[1]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[1]).SetValue((int)value);
            }
        }

        public EnumDefinitions.GLOBAL_EnumSubPPhaseId ProgSubPhaseField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumSubPPhaseId)((IWholeNumber)Attributes[2]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[2]).SetValue((int)value);
            }
        }

        /// <summary>
        /// A plain UInt16 taken from the wrapper with no scaling applied.
        /// </summary>
        public UInt16 ProgressBarField
        {
            get
            {   
            return ((Dop2_U16)Attributes[3]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[3]).SetData(value);
            }
        }

        /// <summary>
        /// Step and total remaining times are independent UInt16 entries at 4 and 5. Nothing here
        /// derives one from the other or checks that the step time does not exceed the total.
        /// </summary>
        public UInt16 StepRemainingTimeField
        {
            get
            {   
            return ((Dop2_U16)Attributes[4]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[4]).SetData(value);
            }
        }

        public UInt16 TotalRemainingTimeField
        {
            get
            {   
            return ((Dop2_U16)Attributes[5]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[5]).SetData(value);
            }
        }

        /// <summary>
        /// Both temperatures are returned as the raw UInt16 values held in the wrappers, with no
        /// unit conversion in this class.
        /// </summary>
        public UInt16 DisplayTemperatureField
        {
            get
            {   
            return ((Dop2_U16)Attributes[6]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[6]).SetData(value);
            }
        }

        public UInt16 DisplayCoreTemperatureField
        {
            get
            {   
            return ((Dop2_U16)Attributes[7]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[7]).SetData(value);
            }
        }

        /// <summary>
        /// A Byte rather than a Boolean, so every value from 0 to 255 passes through unchanged.
        /// </summary>
        public Byte RapidHeatingField
        {
            get
            {   
            return ((Dop2_U8)Attributes[8]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[8]).SetData(value);
            }
        }

        public Byte DisplayMoistureField
        {
            get
            {   
            return ((Dop2_U8)Attributes[9]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[9]).SetData(value);
            }
        }

        /// <summary>
        /// Another enum read through IWholeNumber, at index 10; as with ProgIdField, numbers not
        /// defined in the enum survive the cast.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumProgramTypes ProgramtypeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumProgramTypes)((IWholeNumber)Attributes[10]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[10]).SetValue((int)value);
            }
        }

        /// <summary>
        /// A byte entry of its own at index 11; setting ProgPhaseField does not touch it.
        /// </summary>
        public Byte ProgPhaseChangeField
        {
            get
            {   
            return ((Dop2_U8)Attributes[11]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[11]).SetData(value);
            }
        }

        public Byte RemainingSteamBurstsField
        {
            get
            {   
            return ((Dop2_U8)Attributes[12]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[12]).SetData(value);
            }
        }

        /// <summary>
        /// Current step and total steps are bytes at 13 and 14, with no check that the current step
        /// is at most the total.
        /// </summary>
        public Byte CurrentProgramStepField
        {
            get
            {   
            return ((Dop2_U8)Attributes[13]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[13]).SetData(value);
            }
        }

        public Byte TotalProgramStepsField
        {
            get
            {   
            return ((Dop2_U8)Attributes[14]).GetData();
            
            }   
            set
            {   
                ((Dop2_U8)Attributes[14]).SetData(value);
            }
        }

        /// <summary>
        /// Jumps to index 16. This class does not expose whatever entry sits at index 15.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumContinueCookingTypes ContinueCookingField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumContinueCookingTypes)((IWholeNumber)Attributes[16]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[16]).SetValue((int)value);
            }
        }

        /// <summary>
        /// A remaining-time counter at index 17, kept apart from StepRemainingTimeField at index 4;
        /// the class does not combine the two.
        /// </summary>
        public UInt16 MwStepRemainingTimeField
        {
            get
            {   
            return ((Dop2_U16)Attributes[17]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[17]).SetData(value);
            }
        }

        public UInt16 RfEnergyQuantityField
        {
            get
            {   
            return ((Dop2_U16)Attributes[18]).GetData();
            
            }   
            set
            {   
                ((Dop2_U16)Attributes[18]).SetData(value);
            }
        }

        /// <summary>
        /// A 32-bit flag word read whole. The class names none of its bits, so callers mask it
        /// themselves; for example, (BitFieldField &amp; 0x4) != 0 tests bit 2.
        /// </summary>
        public UInt32 BitFieldField
        {
            get
            {   
            return ((Dop2_U32)Attributes[19]).GetData();
            
            }   
            set
            {   
                ((Dop2_U32)Attributes[19]).SetData(value);
            }
        }

        /// <summary>
        /// Reuses GLOBAL_EnumPrgId, the same enum as ProgIdField, for the entry at index 20, the
        /// highest index this class touches.
        /// </summary>
        public EnumDefinitions.GLOBAL_EnumPrgId StepsOperationModeField
        {
            get
            {   
            return (EnumDefinitions.GLOBAL_EnumPrgId)((IWholeNumber)Attributes[20]).GetWholeNumber();
            
            }   
            set
            {   
                ((IWholeNumber)Attributes[20]).SetValue((int)value);
            }
        }

    }
}
