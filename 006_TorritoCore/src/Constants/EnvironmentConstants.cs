/*
 * Holds string constants: three setting keys, named with a Key suffix, and five stage names whose
 * values equal their member names.
 */
namespace Torrito.Core.Constants
{
  public static class EnvironmentConstants
  {
    public const string BuildStageKey = "Stage";
    public const string CloudStageKey = "CloudStage";
    /// <summary>
    /// Each stage name equals its member name, so Release holds "Release".
    /// </summary>
    public const string AdHoc = "AdHoc";
    public const string Debug = "Debug";
    public const string Enterprise = "Enterprise";
    public const string PreRelease = "PreRelease";
    public const string Release = "Release";
    public const string ShowDebugMenuKey = "ShowDebugMenu";
  }
}
