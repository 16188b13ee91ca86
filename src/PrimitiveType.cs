/*
 * Primitive shape kinds with implicit values from Sphere 0 to Quad 5.
 */
namespace V
{
    public enum PrimitiveType
    {
        Sphere,
        Capsule,
        Cylinder,
        Cube,
        Plane,
        Quad,
    }
}
