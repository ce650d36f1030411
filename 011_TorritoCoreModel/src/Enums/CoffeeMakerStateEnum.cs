namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// This enum defines the state for a consumable in a Coffee Maker.
    /// Value 2 is not official but will be reserved.
    /// </summary>
    public enum CoffeeMakerStateEnum
    {
        /// <summary>
        /// Test2 is 1; 2 is left unused and Test3 is 3.
        /// </summary>
        Test1 = 0,
        Test2,
        Test3 = 3
    }
}
