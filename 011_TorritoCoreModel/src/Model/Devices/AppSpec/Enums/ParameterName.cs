namespace Torrito.Core.Model.Model.Devices.AppSpec.Enums
{
    /// <summary>
    /// Members are numbered 0 upward by position, so reordering or inserting one changes the stored
    /// number of every later member.
    /// </summary>
    public enum ParameterName
    {
        ProgId,
        SelectionType,
        DelayedStart,
        DelayedStartMode,
        Express,
        HotZone,
        Clean,
        Dry,
        DrinkDoubleShot,
        DrinkOneTouchForTwo,
        BeanContainerIndex,
        NumberOfCups,
        DrinksInCoffeeList,
        CurrentDrinkIdx,
        CurrentValue,
        ApplianceState,
        OperationState,
        ProcessState,
        Info,
        Message,
        Error,
        Query,
        AckOption,
        Request,
        Temperature,
        TemperatureInfo,
        Parameter,
        Parameter1,
        Status,
        Enabled
    }
}
