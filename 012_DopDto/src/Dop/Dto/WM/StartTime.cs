/*
 * Holds a three-byte write record: StrukturVersion at offset 0, Minuten at 1 and Stunden at 2.
 * StartTime forwards bytes to BaseDopObject and gives the fixed header string.
 * StartTimeWriteObject owns the buffer; its setters store what SetU8 returns, and
 * GenerateRequestBytes then hex-encodes the three fields.
 */
using ByteReader;
using Dop.Base;
namespace Dop.Dto.Dop.Dto.WM
{
  public class StartTime : BaseDopObject
  {
    public StartTime( byte[] databytes, int offset, int length) : base(databytes, true, offset, length) {  }
    public StartTime( byte[] databytes) : base(databytes, true) {  }
    public static string GenerateRequestHeaderBytes()
     { return "1105"; }

    /// <summary>
    /// No constructor assigns this; it stays null until a caller stores a write object.
    /// </summary>
    public StartTimeWriteObject StartTimeWriteObjectInstance { get; set; }
    public class StartTimeWriteObject : BaseDopObject
    {
      public StartTimeWriteObject() : base(new byte[3], true) {  }
      public StartTimeWriteObject(byte[] presetRawData) : base(presetRawData.PadRight(3), true) {  }

      public byte[] GetCurrentData()
      { return _rawData; }

      public short StrukturVersion
      {
        get { return GetU8(0); }
        set { _rawData = SetU8(0, value); }
      }

      public byte[] StrukturVersionRaw()
      { return GetU8Raw(0); }

      /// <summary>
      /// A plain short with no range check here; for 07:30 a caller sets Minuten to 30 and Stunden
      /// to 7.
      /// </summary>
      public short Minuten
      {
        get { return GetU8(1); }
        set { _rawData = SetU8(1, value); }
      }

      public byte[] MinutenRaw()
      { return GetU8Raw(1); }

      public short Stunden
      {
        get { return GetU8(2); }
        set { _rawData = SetU8(2, value); }
      }

      public byte[] StundenRaw()
      { return GetU8Raw(2); }


      public string GenerateRequestBytes()
      {
        // Minuten goes out before Stunden because the output follows byte offsets, not clock
        // order.
        return "" + ByteArrayToHexString(StrukturVersionRaw()) + ByteArrayToHexString(MinutenRaw()) + ByteArrayToHexString(StundenRaw()) ;
      }
      
    } //StartTimeWriteObject


  }
}
