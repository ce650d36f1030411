/*
 * Wraps a start-time record held in a byte array, or a slice of one, and nests a three-byte write
 * object with the version at offset 0, minutes at 1 and hours at 2. Its properties are plain
 * shorts, not enums. Each setter replaces _rawData with what SetU8 returns, and
 * GenerateRequestBytes emits the three fields in offset order.
 */
using Dop.Base;

namespace Dop.Dto.Dop.Dto.TD
{
public class StartTime : BaseDopObject
{
  public StartTime.StartTimeWriteObject StartTimeWriteObjectInstance {get; set;}

   public new static string GenerateRequestHeaderBytes()
  {
    return "1105";
  }


  public class StartTimeWriteObject : BaseDopObject
  {
    public new byte[] GetCurrentData()
    {
      return _rawData;
    }
    
    /// <summary>
    /// A fresh object holds three zero bytes, so version, minutes and hours all read 0.
    /// </summary>
    public StartTimeWriteObject() : base(new byte[3], true)
    {
    }
    
    public StartTimeWriteObject(byte[] presetRawData) : base(ByteReader.ByteReaderExtensions.PadRight(presetRawData, 3, 0), true)
    {
    }
    
    public short StrukturVersion
    {
      get
      {
        return GetU8(0);
      }
      set
      {
        this._rawData = SetU8(0, value);
      }
    }
    
    public byte[] StrukturVersionRaw()
    {
      return GetU8Raw(0);
    }
    
    public short Minuten
    {
      get
      {
        return GetU8(1);
      }
      set
      {
        this._rawData = SetU8(1, value);
      }
    }
    
    public byte[] MinutenRaw()
    {
      return GetU8Raw(1);
    }
    
    public short Stunden
    {
      get
      {
        return GetU8(2);
      }
      set
      {
        this._rawData = SetU8(2, value);
      }
    }
    
    public byte[] StundenRaw()
    {
      return GetU8Raw(2);
    }
  
    
    /// <summary>
    /// The output order is version, minutes, hours, so for 07:30 the minutes value 30 comes before
    /// the hours value 7.
    /// </summary>
    public string GenerateRequestBytes()
    {    
      return
        string.Empty
        + ByteArrayToHexString(StrukturVersionRaw())
        + ByteArrayToHexString(MinutenRaw())
        + ByteArrayToHexString(StundenRaw())
      ;
    }
  }
  public StartTime(byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
  {
  }
  public StartTime(byte[] databytes) : base(databytes, true)
  {
  }
}
}
