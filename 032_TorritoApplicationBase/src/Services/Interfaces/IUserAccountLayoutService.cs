namespace Torrito.Application.Base.Services.Interfaces
{
    /// <summary>
    /// The layout of the user account form for the user's country.
    /// </summary>
    public interface IUserAccountLayoutService
    {
    }
}
