namespace b
{
    /// <summary>
    /// One fighting unit of a battle: its id in the battle content, its side and its slot (1 to 7).
    /// </summary>
    public class Actor
    {
        public int id;
        public bool isLeft;
        public int locIndex;
    }
}
