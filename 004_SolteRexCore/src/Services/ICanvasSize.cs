/*
 * Exposes a canvas width and a minimum column width for sizing columns.
 */
namespace SolteRex.Core.Services
{
    public interface ICanvasSize
    {
        double CanvasWidth { get; }
        double MinColumnWidth { get; }
    }
}
