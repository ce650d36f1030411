/*
 * Wraps a process-action record held in a byte array, or a slice of one, and nests a two-byte
 * write object with the version at offset 0 and the action at offset 1, both typed by the TD
 * Enumerations in this namespace. Each setter replaces _rawData with what SetU8 returns.
 * GenerateRequestBytes then emits the version and then the action, so set both first.
 */
using System;
using Dop.Base;

namespace Dop.Dto.Dop.Dto.TD
{
public class ProcessAction : BaseDopObject
{
  public ProcessAction.ProcessActionWriteObject ProcessActionWriteObjectInstance {get; set;}

   public new static string GenerateRequestHeaderBytes()
  {
    return "1100";
  }


  public class ProcessActionWriteObject : BaseDopObject
  {
    public new byte[] GetCurrentData()
    {
      return _rawData;
    }
    
    public ProcessActionWriteObject() : base(new byte[2], true)
    {
    }
    
    public ProcessActionWriteObject(byte[] presetRawData) : base(ByteReader.ByteReaderExtensions.PadRight(presetRawData, 2, 0), true)
    {
    }
    
    public Enumerations.VersionEnum StrukturVersion
    {
      get
      {
        return (Enumerations.VersionEnum)GetU8(0);
      }
      set
      {
        this._rawData = SetU8(0, (short)value);
      }
    }
    
    public byte[] StrukturVersionRaw()
    {
      return GetU8Raw(0);
    }
    
    /// <summary>
    /// Named actions are 1, 2, 3 and 128 (StartzeitAbbruch); a fresh object reads 0, which has no
    /// name.
    /// </summary>
    public Enumerations.ConvertedEnum0038 Action
    {
      get
      {
        return (Enumerations.ConvertedEnum0038)GetU8(1);
      }
      set
      {
        // The (short) cast keeps 128 intact, since a short holds it.
        this._rawData = SetU8(1, (short)value);
      }
    }
    
    public byte[] ActionRaw()
    {
      return GetU8Raw(1);
    }
  
    
    public string GenerateRequestBytes()
    {    
      return
        string.Empty
        + ByteArrayToHexString(StrukturVersionRaw())
        + ByteArrayToHexString(ActionRaw())
      ;
    }
  }
  public ProcessAction(byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
  {
  }
  public ProcessAction(byte[] databytes) : base(databytes, true)
  {
  }
}
}
