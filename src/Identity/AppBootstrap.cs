using System;

namespace Identity
{
    /// <summary>
    /// The program's start. The steps after the entry point come in as the parts they call build.
    /// </summary>
    internal static partial class AppBootstrap
    {
        [STAThread]
        private static void Main()
        {
        }
    }
}
