/*
 * Reports whether the operating system is 64-bit, straight from
 * Environment.Is64BitOperatingSystem.
 */
using System;

namespace Valrovio.Framework.Platform
{
    public static class PlatformArchitecture
    {
        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }
    }
}
