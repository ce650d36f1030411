/*
 * Coffee maker program selection over long ids; its nested enum defines only NO_PROGRAM as 0.
 */
namespace Torrito.Core.Model.Model.ProgrammSelection
{
    public class CoffeeMakerProgramSelection : Torrito.Core.Model.ProgrammSelection.BaseProgrammSelection<long>
    {
        public enum CoffeeMakerProgramId
        {
            NO_PROGRAM = 0
        }
    }
}
