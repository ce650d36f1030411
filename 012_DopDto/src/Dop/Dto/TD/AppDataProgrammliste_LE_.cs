/*
 * Wraps a response buffer and exposes it through a nested Status view. Each constructor lets
 * BaseDopObject take the bytes, then builds Status over the first 81 bytes of the stored _rawData
 * and folds its error flag into HasErrors. Status reads a version byte at offset 0 and an array of
 * Programm ids starting at offset 1.
 */
using ByteReader;
using Dop.Base;
namespace Dop.Dto.Dop.Dto.TD
{
  public class AppDataProgrammliste_LE_ : BaseDopObject
  {
    public AppDataProgrammliste_LE_( byte[] databytes, int offset, int length) : base(databytes, false, offset, length) 
    {
      StatusInstance = new Status(_rawData, 0, 81);
      // The whole object is flagged when either the base parse or the Status parse reports
      // errors.
      HasErrors = HasErrors || StatusInstance.HasErrors;
    }
    public AppDataProgrammliste_LE_( byte[] databytes) : base(databytes, false) 
    {
      StatusInstance = new Status(_rawData, 0, 81);
      HasErrors = HasErrors || StatusInstance.HasErrors;
    }
    public static string GenerateRequestHeaderBytes()
     { return "8600"; }


    public Status StatusInstance { get; set; }

    public class Status : BaseDopObject
    {
      public Status( byte[] databytes, int offset, int length) : base(databytes, false, offset, length) {  }
      public Status( byte[] databytes) : base(databytes, false) {  }
      public Enumerations.VersionEnum VersionderStrukturField { get { return (Enumerations.VersionEnum)GetU8(0); } }
      /// <summary>
      /// Each read builds a new DopArray from a new slice, so a caller that reads it repeatedly
      /// should keep the result.
      /// </summary>
      public DopArray<Enumerations.AppDataProgrammwahlProgrammIdEnum> ProgrammeField { get { return new DopArray<Enumerations.AppDataProgrammwahlProgrammIdEnum>( _rawData.SubArray(1,100), 2, 40); } }

    } //AppDataProgrammliste_LE_Status
  }
}
