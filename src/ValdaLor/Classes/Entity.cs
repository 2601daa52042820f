namespace ValdaLor.Classes
{
    /// <summary>
    /// A plain id and name pair, shown by its name (combo box items).
    /// </summary>
    public class Entity : IEntity
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public Entity(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
