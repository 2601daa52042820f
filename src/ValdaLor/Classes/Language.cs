/*
 * Declares an empty class with no members.
 */
using System.Windows.Forms;

//通用方法
namespace ValdaLor.Classes
{
    public class Language
    {
    }
}
