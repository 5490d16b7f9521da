namespace Codes.Elnevan.IntVectors
{
    /// <summary>
    /// A pair of whole numbers (x, y), such as a map cell. LittleMapLogic keys its cache of
    /// position texts by the character's cell, so two vectors with the same x and y are equal
    /// and hash alike.
    /// </summary>
    public struct Vector2i : System.IEquatable<Vector2i>
    {
        public int x;
        public int y;

        public Vector2i(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public bool Equals(Vector2i other)
        {
            return x == other.x && y == other.y;
        }

        public override bool Equals(object other)
        {
            return other is Vector2i && Equals((Vector2i)other);
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ (y.GetHashCode() << 2);
        }
    }
}
