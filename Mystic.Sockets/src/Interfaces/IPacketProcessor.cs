/*
 * Declares a contract whose only member is the parameterless void method ClearParent.
 */
using Mystic.Utility.ListTypes;

namespace Mystic.Sockets.Interfaces
{
    public interface IPacketProcessor
    {
        void ClearParent();
    }
}
