/*
 * Has the same shape as the device action, but for a door: a read-side object over a byte array or
 * a slice, plus a nested write object. Its version byte at offset 0 and its action byte at offset
 * 1 are set through SetU8, then GenerateRequestBytes emits them with the version first. The enums
 * come from Dop.Dto.DW.Enumerations, not from the Enumerations in this file's own namespace.
 */
using System;
using Dop.Base;

namespace Dop.Dto.Dop.Dto.DW
{
/// <summary>
/// global:: is required because inside Dop.Dto.Dop.Dto.DW a bare Dop would bind to the nested
/// Dop.Dto.Dop namespace, and Dop.Base would not resolve.
/// </summary>
public class DoorAction : global::Dop.Base.BaseDopObject
{
  public DoorAction.DoorActionWriteObject DoorActionWriteObjectInstance {get; set;}

   public new static string GenerateRequestHeaderBytes()
  {
    return "1404";
  }


  public class DoorActionWriteObject : global::Dop.Base.BaseDopObject
  {
    public new byte[] GetCurrentData()
    {
      return _rawData;
    }
    
    public DoorActionWriteObject() : base(new byte[2], true)
    {
    }
    
    public DoorActionWriteObject(byte[] presetRawData) : base(ByteReader.ByteReaderExtensions.PadRight(presetRawData, 2, 0), true)
    {
    }
    
    public global::Dop.Dto.DW.Enumerations.VersionEnum StrukturVersion
    {
      get
      {
        return (global::Dop.Dto.DW.Enumerations.VersionEnum)GetU8(0);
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
    
    public global::Dop.Dto.DW.Enumerations.DoorActionEnum Action
    {
      get
      {
        return (global::Dop.Dto.DW.Enumerations.DoorActionEnum)GetU8(1);
      }
      set
      {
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
  public DoorAction(byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
  {
  }
  public DoorAction(byte[] databytes) : base(databytes, true)
  {
  }
}
}
