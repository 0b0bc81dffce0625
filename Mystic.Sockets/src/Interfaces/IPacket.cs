using System;
using System.Collections.Generic;

namespace Mystic.Sockets.Interfaces
{
    /// <summary>
    /// A packet in its wire form: built from parameters, parsed from the raw text.
    /// </summary>
    public interface IPacket
    {
        String ID { get; set; }
        String Command { get; set; }
        String Parameters { get; set; }
        void BuildParameters(params String[] parameters);
        List<String> Params();
    }
}
