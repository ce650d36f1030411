namespace Torrito.Core.Model.Constants
{
    /// <summary>
    /// Raw status codes as the appliances send them; the same numbers as StatusEnum.
    /// </summary>
    public static class Status
    {
        public const long Off = 1;
    }
}
