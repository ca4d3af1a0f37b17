/*
 * Two duplex modes; Full is 0, so a default Duplex is Full.
 */
using System;

namespace TalneRo
{
    public enum Duplex
    {
        Full,
        Half
    }
}
