/*
 * Builds one drawing holding a radial, a diametric and an ordinate dimension, calls each
 * IAcadEntity member on them and prints what comes back, so the console output can be checked by
 * eye. The radial comes from plain COM activation, which the Drawing constructor makes possible,
 * and the other two come from the drawing's Add methods. Every copy made later lands in the same
 * Entities list, whose count is printed before and after the removals. The diametric is changed
 * step by step, so each printed box depends on every transform before it.
 */
using System;
using System.Linq;

namespace OdaX
{
    /// <summary>
    /// Does the host's part: starts a drawing of the engine stand-in, then calls every member of
    /// the three dimension classes and prints what comes back.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // Must come first: its constructor registers itself as class factory, so the
            // activation on the next line is served by this drawing and adds to its Entities.
            var drawing = new Drawing();
            // Made by the factory with both points at the origin, and first in Entities, so it is
            // Entities[0], whose Highlighted and DrawnPoints are printed below.
            var radial = new AcadDimRadialClass();
            var diametric = drawing.AddDimDiametric(Point(0, 0, 0), Point(4, 0, 0));
            var ordinate = drawing.AddDimOrdinate(Point(6, -1, 0), Point(6, 1, 0));
            // Prints 3.
            Console.WriteLine($"Entities: {drawing.Entities.Count}");

            radial.SetXData(new short[] { 1001, 1000 }, new object[] { "EXAMPLE", "a note" });
            radial.GetXData("EXAMPLE", out var types, out var values);
            // Prints "1001, 1000 | EXAMPLE, a note", the two arrays stored under the name in the
            // first value.
            Console.WriteLine($"XData read back: {string.Join(", ", (short[])types)} | {string.Join(", ", (object[])values)}");
            Console.WriteLine($"Same extension dictionary twice: {ReferenceEquals(radial.GetExtensionDictionary(), radial.GetExtensionDictionary())}");
            radial.Highlight(true);
            radial.Update();
            // Update copies the points as they are now, still both at the origin, so this prints
            // "(0, 0, 0) (0, 0, 0)".
            Console.WriteLine($"Highlighted: {drawing.Entities[0].Highlighted}; drawn points: {string.Join(" ", drawing.Entities[0].DrawnPoints.Select(Format))}");

            // The two lines meet at (6, 0, 0), which is t = 1.5 along the diametric's segment and
            // u = 0.5 along the ordinate's; with no extension t must lie in 0..1, so the result is
            // an empty array, printed "()".
            Console.WriteLine($"Crossing, no extension: {Format(diametric.IntersectWith(ordinate, AcExtendOption.acExtendNone))}");
            // Extending this entity lifts the limit on t only; u = 0.5 is inside, so this prints
            // (6, 0, 0).
            Console.WriteLine($"Crossing, this one extended: {Format(diametric.IntersectWith(ordinate, AcExtendOption.acExtendThisEntity))}");

            // Both points move by (1, 2, 3), so the box shrinks to that one point.
            radial.Move(Point(0, 0, 0), Point(1, 2, 3));
            PrintBox("Radial after Move", radial);
            // Turning about the z axis takes (4, 0, 0) to (0, 4, 0); the box is (0, 0, 0) to (0,
            // 4, 0).
            diametric.Rotate(Point(0, 0, 0), Math.PI / 2);
            PrintBox("Diametric after Rotate", diametric);
            // Turning about the x axis takes y to z, giving (0, 0, 4).
            diametric.Rotate3D(Point(0, 0, 0), Point(1, 0, 0), Math.PI / 2);
            PrintBox("Diametric after Rotate3D", diametric);
            // Halving about the origin gives (0, 0, 2).
            diametric.ScaleEntity(Point(0, 0, 0), 0.5);
            PrintBox("Diametric after ScaleEntity", diametric);
            // Rows are the output coordinates and the last column is the translation, so x grows
            // by 5: box (5, 0, 0) to (5, 0, 2).
            diametric.TransformBy(new double[,] { { 1, 0, 0, 5 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } });
            PrintBox("Diametric after TransformBy", diametric);

            PrintBox("Copy", diametric.Copy());
            // Mirroring in the line x = 0 gives a new entity at (-5, 0, 0) to (-5, 0, 2); the
            // diametric itself keeps its points.
            PrintBox("Mirror", diametric.Mirror(Point(0, 0, 0), Point(0, 1, 0)));
            // The plane z = 3 maps z to 6 - z, so the copy's box is (5, 0, 4) to (5, 0, 6).
            PrintBox("Mirror3D", diametric.Mirror3D(Point(0, 0, 3), Point(1, 0, 3), Point(0, 1, 3)));
            // Four objects over a full turn count the source as the first, so three copies come
            // back, at 90, 180 and 270 degrees.
            foreach (var copy in (object[])diametric.ArrayPolar(4, 2 * Math.PI, Point(0, 0, 0)))
                PrintBox("ArrayPolar", copy);
            // The 2 by 2 by 1 grid has four places and the source fills one, so three copies come
            // back, shifted 20 in x per column and 10 in y per row.
            foreach (var copy in (object[])diametric.ArrayRectangular(2, 2, 1, 10, 20, 0))
                PrintBox("ArrayRectangular", copy);

            // Prints 12: the first three, plus one copy, two mirrors, three polar and three
            // rectangular copies.
            Console.WriteLine($"Entities: {drawing.Entities.Count}");
            radial.Delete();
            Console.WriteLine($"Entities after Delete: {drawing.Entities.Count}");
            ordinate.Erase();
            Console.WriteLine($"Entities after Erase: {drawing.Entities.Count}");

            try
            {
                // A point of two coordinates is refused with an ArgumentException, and the tests
                // expect that type to reach the caller.
                diametric.Move(new double[] { 1, 2 }, Point(0, 0, 0));
            }
            catch (ArgumentException e)
            {
                Console.WriteLine($"Refused point: {e.GetType().Name}");
            }
        }

        static double[] Point(double x, double y, double z) => new[] { x, y, z };

        /// <summary>
        /// Rounding can leave -0, and adding 0.0 turns it into 0, so such a coordinate prints as 0,
        /// not -0.
        /// </summary>
        static string Format(object point) => "(" + string.Join(", ", ((double[])point).Select(c => Math.Round(c, 3) + 0.0)) + ")";

        /// <summary>
        /// Copy, Mirror and the array elements come back as object, so the box is read through the
        /// IAcadEntity cast.
        /// </summary>
        static void PrintBox(string label, object dimension)
        {
            ((IAcadEntity)dimension).GetBoundingBox(out var min, out var max);
            Console.WriteLine($"{label}: box {Format(min)} to {Format(max)}");
        }
    }
}
