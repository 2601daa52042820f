/*
 * Log categories; Backup starts at 1, so a default zero value matches no member.
 */
namespace ValdaLor.Classes
{
    public enum LogTypes
    {
        Backup = 1
    }
}
