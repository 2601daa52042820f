/*
 * User delete outcomes: OK is 0, IDError 1, OtherError 2, so errors can combine as bits.
 */
using System;

namespace ValdaLor.Classes
{
    [Flags]
    public enum UserDeleteState
    {
        OK,
        IDError,
        OtherError
    }
}
