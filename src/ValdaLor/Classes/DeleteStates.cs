/*
 * Delete outcome codes; OK is zero, so it reads as no flag set.
 */
using System;

namespace ValdaLor.Classes
{
    [Flags]
    public enum DeleteStates
    {
        OK,
        IDError
    }
}
