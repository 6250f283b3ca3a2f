using Garretor.App;

namespace Garretor.Dispenser
{
    /// <summary>
    /// The dispenser's start-up builder.
    /// </summary>
    public interface IDispBuilder : IAppBuilder
    {
    }

    /// <summary>
    /// The builder a program creates at start-up.
    /// </summary>
    public class DispBuilder : IDispBuilder
    {
    }
}
