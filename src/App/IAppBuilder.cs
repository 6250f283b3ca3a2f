namespace Garretor.App
{
    /// <summary>
    /// The application's start-up builder.
    /// </summary>
    public interface IAppBuilder
    {
    }
}
