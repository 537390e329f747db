namespace Util
{
    /// <summary>
    /// A point or direction on the field's plane.
    /// </summary>
    public struct Vec2
    {
        public float X;
        public float Y;

        public Vec2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
