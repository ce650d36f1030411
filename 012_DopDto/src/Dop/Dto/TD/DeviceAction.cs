/*
 * Carries a two-byte write record, with a version at offset 0 and an Action value at offset 1.
 * DeviceAction itself only passes bytes to BaseDopObject and supplies a fixed header string.
 * Callers build a DeviceActionWriteObject, set its properties, and call GenerateRequestBytes for
 * the hex payload.
 */
using ByteReader;
using Dop.Base;
namespace Dop.Dto.Dop.Dto.TD
{
  public class DeviceAction : BaseDopObject
  {
    public DeviceAction( byte[] databytes, int offset, int length) : base(databytes, true, offset, length) {  }
    public DeviceAction( byte[] databytes) : base(databytes, true) {  }
    public static string GenerateRequestHeaderBytes()
     { return "1101"; }

    /// <summary>
    /// No constructor assigns this; it is null until a caller sets it.
    /// </summary>
    public DeviceActionWriteObject DeviceActionWriteObjectInstance { get; set; }
    public class DeviceActionWriteObject : BaseDopObject
    {
      /// <summary>
      /// Two zero bytes, one for each of offsets 0 and 1.
      /// </summary>
      public DeviceActionWriteObject() : base(new byte[2], true) {  }
      public DeviceActionWriteObject(byte[] presetRawData) : base(presetRawData.PadRight(2), true) {  }

      public byte[] GetCurrentData()
      { return _rawData; }

      public Enumerations.VersionEnum StrukturVersion
      {
        get { return (Enumerations.VersionEnum)GetU8(0); }
        set { _rawData = SetU8(0, (short)value); }
      }

      public byte[] StrukturVersionRaw()
      { return GetU8Raw(0); }

      public Enumerations.ConvertedEnum0040 Action
      {
        get { return (Enumerations.ConvertedEnum0040)GetU8(1); }
        set { _rawData = SetU8(1, (short)value); }
      }

      public byte[] ActionRaw()
      { return GetU8Raw(1); }


      public string GenerateRequestBytes()
      {
        // Version first, then Action, following the byte offsets.
        return "" + ByteArrayToHexString(StrukturVersionRaw()) + ByteArrayToHexString(ActionRaw()) ;
      }
      
    } //DeviceActionWriteObject


  }
}
