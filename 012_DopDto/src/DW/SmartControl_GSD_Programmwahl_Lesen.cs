/*
 * Decodes a fixed 15-byte data block into five typed sub-blocks: active parameters, possible
 * extras, possible STVW types, a forecast and supported extras. Each outer constructor passes the
 * shared raw buffer to the sub-block constructors at fixed offsets 0, 4, 6, 7 and 13, with lengths
 * 4, 2, 1, 6 and 2, so the blocks sit end to end without overlap. Bit-field sub-blocks slice their
 * bytes again and expand them into a bit array, which flag properties read by position. Error
 * state flows upward: each nested parser's HasErrors is ORed into its parent, so one failing part
 * marks the whole object.
 */
namespace Dop.Dto.DW
{
  using global::Dop.Base;
  using ByteReader;

  /// <summary>
  /// Top-level object for the 15-byte block. Both constructors repeat the same offset and length
  /// table, so a layout change must be made in both.
  /// </summary>
  public class SmartControl_GSD_Programmwahl_Lesen : BaseDopObject {

    /// <summary>
    /// Parses the slice of databytes given by offset and length. The sub-block offsets below are
    /// applied to _rawData as the base constructor stores it, not to databytes directly.
    /// </summary>
    public SmartControl_GSD_Programmwahl_Lesen(byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {
      
      // Bytes 0-3 hold the version, the program id and a two-byte bit field of active extras.
      AktiveParameterInstance = new AktiveParameter(_rawData, 0, 4);
      // ORing keeps an error from the base constructor or from an earlier sub-block; a plain
      // assignment would let a later successful parse clear it.
      HasErrors = HasErrors || AktiveParameterInstance.HasErrors;
      
      MoeglicheExtrasInstance = new MoeglicheExtras(_rawData, 4, 2);
      HasErrors = HasErrors || MoeglicheExtrasInstance.HasErrors;
      
      MoeglicheSTVWTypenInstance = new MoeglicheSTVWTypen(_rawData, 6, 1);
      HasErrors = HasErrors || MoeglicheSTVWTypenInstance.HasErrors;
      
      // Bytes 7-12 hold six one-byte forecast values. The next block starts at 13, so 7 + 6 = 13
      // must still hold if this length changes.
      PrognoseInstance = new Prognose(_rawData, 7, 6);
      HasErrors = HasErrors || PrognoseInstance.HasErrors;
      
      // Bytes 13-14 are the last two bytes of the block, which gives a total length of 15.
      ExtrasunterstuetztInstance = new Extrasunterstuetzt(_rawData, 13, 2);
      HasErrors = HasErrors || ExtrasunterstuetztInstance.HasErrors;
    }
    
    /// <summary>
    /// Uses the same layout as the sliced constructor, applied to the whole databytes array as
    /// _rawData.
    /// </summary>
    public SmartControl_GSD_Programmwahl_Lesen(byte[] databytes) : base(databytes, false) {
      
      AktiveParameterInstance = new AktiveParameter(_rawData, 0, 4);
      HasErrors = HasErrors || AktiveParameterInstance.HasErrors;
      
      MoeglicheExtrasInstance = new MoeglicheExtras(_rawData, 4, 2);
      HasErrors = HasErrors || MoeglicheExtrasInstance.HasErrors;
      
      MoeglicheSTVWTypenInstance = new MoeglicheSTVWTypen(_rawData, 6, 1);
      HasErrors = HasErrors || MoeglicheSTVWTypenInstance.HasErrors;
      
      PrognoseInstance = new Prognose(_rawData, 7, 6);
      HasErrors = HasErrors || PrognoseInstance.HasErrors;
      
      ExtrasunterstuetztInstance = new Extrasunterstuetzt(_rawData, 13, 2);
      HasErrors = HasErrors || ExtrasunterstuetztInstance.HasErrors;
    }
    
    /// <summary>
    /// Static, so a request can be built without a reply instance. Every call returns the same
    /// fixed hex string.
    /// </summary>
    public static string GenerateRequestHeaderBytes() {
      return "89070100";
    }

    public AktiveParameter AktiveParameterInstance { get; set; }

    public MoeglicheExtras MoeglicheExtrasInstance { get; set; }

    public MoeglicheSTVWTypen MoeglicheSTVWTypenInstance { get; set; }

    public Prognose PrognoseInstance { get; set; }

    public Extrasunterstuetzt ExtrasunterstuetztInstance { get; set; }

    
    /// <summary>
    /// Four-byte block: byte 0 is the version, byte 1 the program id, and bytes 2-3 the flags of
    /// the extras that are currently active.
    /// </summary>
    public class AktiveParameter : BaseDopObject {
      public AktiveParameter(byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {
        
        // Only bytes 2-3 go to the bit field, so its bit 0 is the first bit of byte 2, in the
        // order TransformToBits produces.
        Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(2, 2));
        HasErrors = HasErrors || Extras_BitFieldInstance.HasErrors;
      }
      
      public AktiveParameter(byte[] databytes) : base(databytes, false) {
        
        Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(2, 2));
        HasErrors = HasErrors || Extras_BitFieldInstance.HasErrors;
      }

      public Extras_BitFieldBitField Extras_BitFieldInstance { get; set; }

      /// <summary>
      /// The raw byte is cast directly to the enum. A value with no named member keeps its number
      /// and is not rejected.
      /// </summary>
      public global::Dop.Dto.DW.Enumerations.SmartControl_GSD_VersionEnum VersionField {
        get { return (global::Dop.Dto.DW.Enumerations.SmartControl_GSD_VersionEnum)GetU8(0); }
      }

      public global::Dop.Dto.DW.Enumerations.SmartControl_GSD_ProgrammIdEnum Programm_IDField {
        get { return (global::Dop.Dto.DW.Enumerations.SmartControl_GSD_ProgrammIdEnum)GetU8(1); }
      }

      
      /// <summary>
      /// Expands two bytes to 16 bits: bits 0-6 are single-bit extra flags and bits 7-15 are the
      /// reserve, since 7 + 9 = 16.
      /// </summary>
      public class Extras_BitFieldBitField : BaseDopObject {
        public Extras_BitFieldBitField(byte[] hexString) : base(hexString, false) {
          // _bits must be set here, after the base constructor, because every flag getter below
          // reads it through GetBits.
          _bits = TransformToBits(hexString, true);
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraKurz {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(0, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraSparsam {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(1, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraTrocken {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(2, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraUntenIntensiv {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(3, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraEinweichen {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(4, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraVorspuelen {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(5, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraZusatztrocknung {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(6, 1); }
        }

        /// <summary>
        /// Reads 9 bits from position 7, which covers everything after the seven flags, and casts
        /// the result to the same on/off enum as the flags.
        /// </summary>
        public global::Dop.Dto.DW.Enumerations.EinAusEnum Reserve {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(7, 9); }
        }

      }
    }
    
    
    /// <summary>
    /// Two-byte block that holds only a bit field. Its bit positions match those of the active
    /// extras, so bit n here and bit n in AktiveParameter name the same extra.
    /// </summary>
    public class MoeglicheExtras : BaseDopObject {
      public MoeglicheExtras(byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {
        
        Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(0, 2));
        HasErrors = HasErrors || Extras_BitFieldInstance.HasErrors;
      }
      
      public MoeglicheExtras(byte[] databytes) : base(databytes, false) {
        
        Extras_BitFieldInstance = new Extras_BitFieldBitField(_rawData.SubArray(0, 2));
        HasErrors = HasErrors || Extras_BitFieldInstance.HasErrors;
      }

      public Extras_BitFieldBitField Extras_BitFieldInstance { get; set; }

      
      /// <summary>
      /// A separate nested type with the same layout as the one in AktiveParameter. The two decode
      /// identically but cannot be used in place of each other.
      /// </summary>
      public class Extras_BitFieldBitField : BaseDopObject {
        public Extras_BitFieldBitField(byte[] hexString) : base(hexString, false) {
          _bits = TransformToBits(hexString, true);
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraKurz {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(0, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraSparsam {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(1, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraTrocken {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(2, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraUntenIntensiv {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(3, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraEinweichen {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(4, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraVorspuelen {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(5, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum ExtraZusatztrocknung {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(6, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum Reserve {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(7, 9); }
        }

      }
    }
    
    
    /// <summary>
    /// One-byte block whose bit field covers all 8 bits: four flags plus a 4-bit reserve.
    /// </summary>
    public class MoeglicheSTVWTypen : BaseDopObject {
      public MoeglicheSTVWTypen(byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {
        
        STVW_BitFieldInstance = new STVW_BitFieldBitField(_rawData.SubArray(0, 1));
        HasErrors = HasErrors || STVW_BitFieldInstance.HasErrors;
      }
      
      public MoeglicheSTVWTypen(byte[] databytes) : base(databytes, false) {
        
        STVW_BitFieldInstance = new STVW_BitFieldBitField(_rawData.SubArray(0, 1));
        HasErrors = HasErrors || STVW_BitFieldInstance.HasErrors;
      }

      public STVW_BitFieldBitField STVW_BitFieldInstance { get; set; }

      
      /// <summary>
      /// Expanded from a single byte, so GetBits positions run from 0 to 7.
      /// </summary>
      public class STVW_BitFieldBitField : BaseDopObject {
        public STVW_BitFieldBitField(byte[] hexString) : base(hexString, false) {
          _bits = TransformToBits(hexString, true);
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum Startum {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(0, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum Endeum {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(1, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum EcoStart {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(2, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.EinAusEnum SmartStart {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(3, 1); }
        }

        /// <summary>
        /// Bits 4-7; with the four flags before them, 4 + 4 = 8 fills the byte.
        /// </summary>
        public global::Dop.Dto.DW.Enumerations.EinAusEnum Reserve {
          get { return (global::Dop.Dto.DW.Enumerations.EinAusEnum)GetBits(4, 4); }
        }

      }
    }
    
    
    /// <summary>
    /// Six-byte block with no nested parser. Each property reads one byte at its own index, so here
    /// HasErrors reflects only the base constructor.
    /// </summary>
    public class Prognose : BaseDopObject {
      public Prognose(byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {
        
      }
      
      public Prognose(byte[] databytes) : base(databytes, false) {
        
      }

      /// <summary>
      /// Remaining time is split across two bytes, with minutes at index 0 and hours at index 1.
      /// For bytes 1E 01 this gives 30 minutes and 1 hour, a total of 1 × 60 + 30 = 90 minutes.
      /// </summary>
      public System.Int16 RestzeitMinutenField {
        get { return GetU8(0); }
      }

      public System.Int16 RestzeitStundenField {
        get { return GetU8(1); }
      }

      public System.Int16 StromverbrauchField {
        get { return GetU8(2); }
      }

      public System.Int16 WasserverbrauchField {
        get { return GetU8(3); }
      }

      /// <summary>
      /// Maximum run time is also split across two bytes, but with hours at index 4 and minutes at
      /// index 5. This is the reverse of the remaining-time order at indexes 0 and 1.
      /// </summary>
      public System.Int16 maxProgrammlaufzeithField {
        get { return GetU8(4); }
      }

      public System.Int16 maxProgrammlaufzeitminField {
        get { return GetU8(5); }
      }

    }
    
    
    /// <summary>
    /// Two-byte block with one yes/no flag per extra. The flags use the same bit positions as the
    /// on/off extras in the AktiveParameter and MoeglicheExtras blocks.
    /// </summary>
    public class Extrasunterstuetzt : BaseDopObject {
      public Extrasunterstuetzt(byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {
        
        Extrasunterstuetzt_BitFieldInstance = new Extrasunterstuetzt_BitFieldBitField(_rawData.SubArray(0, 2));
        HasErrors = HasErrors || Extrasunterstuetzt_BitFieldInstance.HasErrors;
      }
      
      public Extrasunterstuetzt(byte[] databytes) : base(databytes, false) {
        
        Extrasunterstuetzt_BitFieldInstance = new Extrasunterstuetzt_BitFieldBitField(_rawData.SubArray(0, 2));
        HasErrors = HasErrors || Extrasunterstuetzt_BitFieldInstance.HasErrors;
      }

      public Extrasunterstuetzt_BitFieldBitField Extrasunterstuetzt_BitFieldInstance { get; set; }

      
      /// <summary>
      /// Uses the same 7 + 9 bit split as the extras bit fields, but casts to JaNeinEnum instead of
      /// EinAusEnum.
      /// </summary>
      public class Extrasunterstuetzt_BitFieldBitField : BaseDopObject {
        public Extrasunterstuetzt_BitFieldBitField(byte[] hexString) : base(hexString, false) {
          _bits = TransformToBits(hexString, true);
        }

        public global::Dop.Dto.DW.Enumerations.JaNeinEnum ExtraKurzunterstuetzt {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(0, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.JaNeinEnum ExtraSparsamunterstuetzt {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(1, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.JaNeinEnum ExtraTrockenunterstuetzt {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(2, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.JaNeinEnum ExtraUntenIntensivunterstuetzt {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(3, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.JaNeinEnum ExtraEinweichenunterstuetzt {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(4, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.JaNeinEnum ExtraVorspuelenunterstuetzt {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(5, 1); }
        }

        public global::Dop.Dto.DW.Enumerations.JaNeinEnum ExtraZusatztrocknungunterstuetzt {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(6, 1); }
        }

        /// <summary>
        /// Covers bits 7-15 of the two bytes, the nine bits left after the seven flags.
        /// </summary>
        public global::Dop.Dto.DW.Enumerations.JaNeinEnum Reserve {
          get { return (global::Dop.Dto.DW.Enumerations.JaNeinEnum)GetBits(7, 9); }
        }

      }
    }
  }
}
