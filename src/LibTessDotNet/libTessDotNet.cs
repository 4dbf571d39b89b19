/*
 * Vertex, orientation, output element and winding-rule types for the LibTessDotNet tessellator,
 * plus the callback that blends vertex data where new vertices are created.
 */
namespace LibTessDotNet
{
    public struct ContourVertex
    {
        public Vec3 Position;
        public object Data;
    }

    public enum ContourOrientation
    {
        Original,
        Clockwise,
        CounterClockwise
    }

    public enum ElementType
    {
        Polygons,
        ConnectedPolygons,
        BoundaryContours
    }

    public enum WindingRule
    {
        EvenOdd,
        NonZero,
        Positive,
        Negative,
        AbsGeqTwo,
    }

    public delegate object CombineCallback(Vec3 position, object[] data, float[] weights);

}
