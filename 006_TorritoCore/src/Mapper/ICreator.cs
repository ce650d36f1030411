/*
 * Declares one parameterless Initialize method for implementers to supply.
 */
namespace Torrito.Core.Mapper
{
  public interface ICreator
  {
    void Initialize();
  }
}
