/*
 * A small immutable 3D vector. Each operator returns a new value built component by component.
 */
namespace DormeNex.Core.Training;

public readonly record struct MarathonVector3(double X, double Y, double Z)
{
    public static MarathonVector3 operator +(MarathonVector3 left, MarathonVector3 right)
        => new(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
    public static MarathonVector3 operator -(MarathonVector3 left, MarathonVector3 right)
        => new(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
    public static MarathonVector3 operator *(MarathonVector3 vector, double scalar)
        => new(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
    /// <summary>
    /// Sums the pairwise products, so perpendicular vectors give 0.
    /// </summary>
    public double Dot(MarathonVector3 other) => X * other.X + Y * other.Y + Z * other.Z;
}
