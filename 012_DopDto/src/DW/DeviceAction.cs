/*
 * Wraps a device-action record held in a byte array, or a slice of one, and nests a two-byte write
 * object with the structure version at offset 0 and the action at offset 1. Each property setter
 * replaces _rawData with what SetU8 returns, so set both fields before calling
 * GenerateRequestBytes, which joins their strings in offset order.
 */
using System;
using Dop.Base;

namespace Dop.Dto.DW
{
public class DeviceAction : BaseDopObject
{
  public DeviceAction.DeviceActionWriteObject DeviceActionWriteObjectInstance {get; set;}

   /// <summary>
   /// As a new static, this hides the base member, so only a call that names DeviceAction gets this
   /// string.
   /// </summary>
   public new static string GenerateRequestHeaderBytes()
  {
    return "11010200";
  }


  public class DeviceActionWriteObject : BaseDopObject
  {
    public new byte[] GetCurrentData()
    {
      return _rawData;
    }
    
    /// <summary>
    /// A fresh write object holds two zero bytes, so both properties read 0 until they are set.
    /// </summary>
    public DeviceActionWriteObject() : base(new byte[2], true)
    {
    }
    
    public DeviceActionWriteObject(byte[] presetRawData) : base(ByteReader.ByteReaderExtensions.PadRight(presetRawData, 2, 0), true)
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
    
    public Enumerations.ConvertedEnum0040 Action
    {
      get
      {
        return (Enumerations.ConvertedEnum0040)GetU8(1);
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
  public DeviceAction(byte[] databytes, int offset, int length) : base(databytes, true, offset, length)
  {
  }
  public DeviceAction(byte[] databytes) : base(databytes, true)
  {
  }
}
}
