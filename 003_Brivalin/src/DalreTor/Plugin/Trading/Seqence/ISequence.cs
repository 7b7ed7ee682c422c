/*
 * Single-method contract whose GetId returns an id as a string.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Seqence
{
    public interface ISequence
    {
        string GetId();

    }
}
