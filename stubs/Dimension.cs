/*
 * Keeps each dimension as two definition points plus XData per application, and carries out each
 * move, rotation, scale, mirror and array by building a 4 by 4 affine matrix from a scaling,
 * rotation or reflection and applying it to both points. Transforms rewrite the points in place,
 * while Copy, Mirror, Mirror3D and the arrays add a new dimension to the same drawing's Entities
 * and copy the XData entries into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OdaX
{
    /// <summary>
    /// Stand-in for one dimension entity of the CAD engine: two definition points, XData and an
    /// extension dictionary. Each member computes its answer from its arguments.
    /// </summary>
    public class Dimension : AcadDimDiametric, AcadDimRadial, AcadDimOrdinate
    {
        const double Tolerance = 1e-9;
        static readonly double[] Zero = new double[3];

        readonly Drawing drawing;
        readonly double[][] points;
        readonly Dictionary<string, Tuple<short[], object[]>> xdata = new Dictionary<string, Tuple<short[], object[]>>();
        ExtensionDictionary dictionary;

        internal Dimension(Drawing drawing, object first, object second)
        {
            this.drawing = drawing;
            points = new[] { Point(first), Point(second) };
        }

        public bool Highlighted { get; private set; }

        /// <summary>
        /// The points as the last Update drew them; null before the first Update.
        /// </summary>
        public double[][] DrawnPoints { get; private set; }

        public void GetXData(string AppName, out object XDataType, out object XDataValue)
        {
            xdata.TryGetValue(AppName, out var data);
            XDataType = data?.Item1;
            XDataValue = data?.Item2;
        }

        public void SetXData(object XDataType, object XDataValue)
        {
            if (!(XDataType is short[] types) || !(XDataValue is object[] values) || types.Length == 0 || types.Length != values.Length || types[0] != 1001 || !(values[0] is string name))
                throw new ArgumentException("XData begins with group code 1001 and the application's name.");
            xdata[name] = Tuple.Create((short[])types.Clone(), (object[])values.Clone());
        }

        public void Delete() => drawing.Entities.Remove(this);

        public AcadDictionary GetExtensionDictionary() => dictionary ?? (dictionary = new ExtensionDictionary());

        public void Erase() => Delete();

        public object ArrayPolar(int NumberOfObjects, double AngleToFill, object CenterPoint)
        {
            var center = Point(CenterPoint);
            return Enumerable.Range(1, NumberOfObjects - 1)
                .Select(i => (object)CopyWith(Affine(Rotation(Axis(2), i * AngleToFill / NumberOfObjects), center, Zero)))
                .ToArray();
        }

        public object ArrayRectangular(int NumberOfRows, int NumberOfColumns, int NumberOfLevels, double DistBetweenRows, double DistBetweenCols, double DistBetweenLevels)
        {
            var copies = new List<object>();
            for (int level = 0; level < NumberOfLevels; level++)
                for (int row = 0; row < NumberOfRows; row++)
                    for (int column = 0; column < NumberOfColumns; column++)
                        if (level + row + column > 0)
                            copies.Add(CopyWith(Affine(Scaling(1), Zero, new[] { column * DistBetweenCols, row * DistBetweenRows, level * DistBetweenLevels })));
            return copies.ToArray();
        }

        public void Highlight(bool HighlightFlag) => Highlighted = HighlightFlag;

        public object Copy() => CopyWith(Affine(Scaling(1), Zero, Zero));

        public void Move(object FromPoint, object ToPoint) => Transform(Affine(Scaling(1), Zero, Along(Point(ToPoint), Point(FromPoint), -1)));

        public void Rotate(object BasePoint, double RotationAngle) => Transform(Affine(Rotation(Axis(2), RotationAngle), Point(BasePoint), Zero));

        public void Rotate3D(object Point1, object Point2, double RotationAngle)
        {
            var origin = Point(Point1);
            Transform(Affine(Rotation(Along(Point(Point2), origin, -1), RotationAngle), origin, Zero));
        }

        public object Mirror(object Point1, object Point2)
        {
            var origin = Point(Point1);
            var direction = Along(Point(Point2), origin, -1);
            return CopyWith(Affine(Reflection(new[] { -direction[1], direction[0], 0 }), origin, Zero));
        }

        public object Mirror3D(object Point1, object Point2, object point3)
        {
            var origin = Point(Point1);
            var normal = Cross(Along(Point(Point2), origin, -1), Along(Point(point3), origin, -1));
            return CopyWith(Affine(Reflection(normal), origin, Zero));
        }

        public void ScaleEntity(object BasePoint, double ScaleFactor) => Transform(Affine(Scaling(ScaleFactor), Point(BasePoint), Zero));

        public void TransformBy(object TransformationMatrix)
        {
            if (!(TransformationMatrix is double[,] matrix) || matrix.GetLength(0) != 4 || matrix.GetLength(1) != 4)
                throw new ArgumentException("A transformation matrix is a double[4,4].");
            Transform(matrix);
        }

        public void Update() => DrawnPoints = points.Select(point => (double[])point.Clone()).ToArray();

        /// <summary>
        /// The box spans only the two definition points, whereas a real dimension's box also
        /// encloses its drawn lines, arrows and text.
        /// </summary>
        public void GetBoundingBox(out object MinPoint, out object MaxPoint)
        {
            MinPoint = Enumerable.Range(0, 3).Select(i => Math.Min(points[0][i], points[1][i])).ToArray();
            MaxPoint = Enumerable.Range(0, 3).Select(i => Math.Max(points[0][i], points[1][i])).ToArray();
        }

        /// <summary>
        /// Each dimension is the segment between its points; an extended one is a whole line.
        /// </summary>
        public object IntersectWith(object IntersectObject, AcExtendOption option)
        {
            var other = (Dimension)IntersectObject;
            var direction = Along(points[1], points[0], -1);
            var otherDirection = Along(other.points[1], other.points[0], -1);
            var between = Along(other.points[0], points[0], -1);
            var normal = Cross(direction, otherDirection);
            var squared = Dot(normal, normal);
            if (squared < Tolerance)
                return new double[0];
            var t = Dot(Cross(between, otherDirection), normal) / squared;
            var u = Dot(Cross(between, direction), normal) / squared;
            var crossing = Along(points[0], direction, t);
            var gap = Along(crossing, Along(other.points[0], otherDirection, u), -1);
            if (Dot(gap, gap) > Tolerance || !Within(t, (option & AcExtendOption.acExtendThisEntity) != 0) || !Within(u, (option & AcExtendOption.acExtendOtherEntity) != 0))
                return new double[0];
            return crossing;
        }

        static bool Within(double parameter, bool extended) => extended || (parameter > -Tolerance && parameter < 1 + Tolerance);

        static double[] Point(object value) => value is double[] point && point.Length == 3 ? (double[])point.Clone() : throw new ArgumentException("A point is a double[] of three.");

        Dimension CopyWith(double[,] matrix)
        {
            var copy = drawing.Add(Apply(matrix, points[0]), Apply(matrix, points[1]));
            foreach (var entry in xdata)
                copy.xdata.Add(entry.Key, entry.Value);
            return copy;
        }

        void Transform(double[,] matrix)
        {
            for (int i = 0; i < points.Length; i++)
                points[i] = Apply(matrix, points[i]);
        }

        /// <summary>
        /// Multiplies the point as (x, y, z, 1) by the 4×4 matrix.
        /// </summary>
        static double[] Apply(double[,] matrix, double[] point) =>
            Enumerable.Range(0, 3).Select(i => matrix[i, 0] * point[0] + matrix[i, 1] * point[1] + matrix[i, 2] * point[2] + matrix[i, 3]).ToArray();

        /// <summary>
        /// The 4×4 matrix that applies a 3×3 linear map about origin, then moves by offset.
        /// </summary>
        static double[,] Affine(double[,] linear, double[] origin, double[] offset)
        {
            var matrix = new double[4, 4];
            matrix[3, 3] = 1;
            for (int i = 0; i < 3; i++)
            {
                matrix[i, 3] = origin[i] + offset[i];
                for (int j = 0; j < 3; j++)
                {
                    matrix[i, j] = linear[i, j];
                    matrix[i, 3] -= linear[i, j] * origin[j];
                }
            }
            return matrix;
        }

        static double[,] Linear(Func<int, int, double> element)
        {
            var linear = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    linear[i, j] = element(i, j);
            return linear;
        }

        static double[,] Scaling(double factor) => Linear((i, j) => i == j ? factor : 0);

        /// <summary>
        /// Rotation about the axis, counterclockwise looking down it (right-hand rule).
        /// </summary>
        static double[,] Rotation(double[] axis, double angle)
        {
            var k = Unit(axis);
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            return Linear((i, j) => (i == j ? cos : 0) + (1 - cos) * k[i] * k[j] + sin * Cross(k, Axis(j))[i]);
        }

        static double[,] Reflection(double[] normal)
        {
            var n = Unit(normal);
            return Linear((i, j) => (i == j ? 1 : 0) - 2 * n[i] * n[j]);
        }

        static double[] Axis(int index)
        {
            var axis = new double[3];
            axis[index] = 1;
            return axis;
        }

        static double[] Unit(double[] vector) => vector.Select(x => x / Math.Sqrt(Dot(vector, vector))).ToArray();

        static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

        static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

        /// <summary>
        /// The point reached from start by step times direction.
        /// </summary>
        static double[] Along(double[] start, double[] direction, double step) => new[] { start[0] + step * direction[0], start[1] + step * direction[1], start[2] + step * direction[2] };
    }
}
