/*
 * Defines one compile-time string constant, usable only inside this assembly.
 */
using System;

namespace Chilkat {
    internal static class ChilkatConst {
        public const String DllPath = "chilkatMono-9_5_0";
    }
}
