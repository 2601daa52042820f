/*
 * Holds an integer SubID and a string SubName, which can be set through the properties or through
 * the two-argument constructor.
 */
using System.Runtime.CompilerServices;

namespace ValdaLor.Code
{
    public class DBField
    {

        public int SubID { get; set; }

        public string SubName { get; set; }

        public DBField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBField(int id, string name)
        {
            this.SubID = id;
            this.SubName = name;
        }
    }
}
