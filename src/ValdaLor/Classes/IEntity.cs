/*
 * Contract for any entity exposing a settable integer ID and Name.
 */
namespace ValdaLor.Classes
{
    public interface IEntity
    {
        int ID { get; set; }

        string Name { get; set; }
    }
}
