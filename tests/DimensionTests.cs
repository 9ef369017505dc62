/*
 * Checks each entity operation by calling it through the project's COM classes and interfaces and
 * reading the result back as boxes, points, XData or the drawing's Entities. Each expected value
 * is worked out by hand from the points the test starts with, and the values are rounded so that
 * floating-point noise does not matter.
 */
using System;
using System.Linq;
using Xunit;

namespace OdaX
{
    /// <summary>
    /// Each job through the project's classes, against the engine stand-in in stubs/.
    /// </summary>
    public class DimensionTests
    {
        /// <summary>
        /// xUnit makes a new instance for each fact, so every test has its own drawing and its
        /// Entities count starts at zero.
        /// </summary>
        readonly Drawing drawing = new Drawing();

        static double[] P(double x, double y, double z) => new[] { x, y, z };

        /// <summary>
        /// Rounds to 9 places and adds 0.0 so that results such as 1e-17 or -0 compare equal to the
        /// exact 0 written in the test.
        /// </summary>
        static void AssertPoint(double[] expected, object actual) =>
            Assert.Equal(expected, ((double[])actual).Select(c => Math.Round(c, 9) + 0.0));

        static void AssertBox(object dimension, double[] min, double[] max)
        {
            ((IAcadEntity)dimension).GetBoundingBox(out var low, out var high);
            AssertPoint(min, low);
            AssertPoint(max, high);
        }

        [Fact]
        public void NewActivatesEachClassAsADimensionAtTheOrigin()
        {
            // The fourth is the coclass interface, which creates an AcadDimDiametricClass; all
            // four go through the factory, so four entities, each at the origin.
            object[] made = { new AcadDimDiametricClass(), new AcadDimRadialClass(), new AcadDimOrdinateClass(), new AcadDimDiametric() };
            Assert.Equal(4, drawing.Entities.Count);
            foreach (var dimension in made)
                AssertBox(dimension, P(0, 0, 0), P(0, 0, 0));
        }

        [Fact]
        public void XDataIsKeptPerApplicationAndReplaced()
        {
            var dimension = drawing.AddDimRadial(P(0, 0, 0), P(1, 0, 0));
            dimension.SetXData(new short[] { 1001, 1000 }, new object[] { "A", "first" });
            // The same name "A" replaces the first entry instead of adding a second one.
            dimension.SetXData(new short[] { 1001, 1040 }, new object[] { "A", 2.5 });
            dimension.GetXData("A", out var types, out var values);
            Assert.Equal(new short[] { 1001, 1040 }, types);
            Assert.Equal(new object[] { "A", 2.5 }, values);
            // A name never set gives null for both arrays.
            dimension.GetXData("B", out types, out values);
            Assert.Null(types);
            Assert.Null(values);
            // Refused because the first code is not 1001.
            Assert.Throws<ArgumentException>(() => dimension.SetXData(new short[] { 1000 }, new object[] { "A" }));
        }

        [Fact]
        public void ExtensionDictionaryIsTheSameOneEachTime()
        {
            var dimension = drawing.AddDimOrdinate(P(0, 0, 0), P(1, 0, 0));
            var dictionary = dimension.GetExtensionDictionary();
            Assert.NotNull(dictionary);
            Assert.Same(dictionary, dimension.GetExtensionDictionary());
        }

        [Fact]
        public void DeleteAndEraseTakeTheDimensionOutOfTheDrawing()
        {
            drawing.AddDimDiametric(P(0, 0, 0), P(1, 0, 0)).Delete();
            var kept = drawing.AddDimOrdinate(P(0, 0, 0), P(1, 0, 0));
            drawing.AddDimRadial(P(0, 0, 0), P(2, 0, 0)).Erase();
            // Only the ordinate is left, so its box, (0, 0, 0) to (1, 0, 0), proves which entity
            // stayed.
            AssertBox(Assert.Single(drawing.Entities), P(0, 0, 0), P(1, 0, 0));
        }

        [Fact]
        public void CopyKeepsPointsAndXData()
        {
            var dimension = drawing.AddDimRadial(P(1, 2, 3), P(4, 5, 6));
            dimension.SetXData(new short[] { 1001 }, new object[] { "A" });
            var copy = (IAcadEntity)dimension.Copy();
            AssertBox(copy, P(1, 2, 3), P(4, 5, 6));
            copy.GetXData("A", out var types, out _);
            Assert.Equal(new short[] { 1001 }, types);
            // The copy is a second entity in the drawing, not a handle to the first.
            Assert.Equal(2, drawing.Entities.Count);
        }

        [Fact]
        public void ArraysMakeEveryPositionButTheFirst()
        {
            var dimension = drawing.AddDimDiametric(P(1, 0, 0), P(2, 0, 0));
            // Four objects over a full turn give three copies at 90, 180 and 270 degrees; the
            // segment from (1, 0, 0) to (2, 0, 0) at 90 degrees becomes (0, 1, 0) to (0, 2, 0),
            // and at 270 degrees it spans y from -2 to -1.
            var polar = (object[])dimension.ArrayPolar(4, 2 * Math.PI, P(0, 0, 0));
            Assert.Equal(3, polar.Length);
            AssertBox(polar[0], P(0, 1, 0), P(0, 2, 0));
            AssertBox(polar[2], P(0, -2, 0), P(0, -1, 0));
            // 2 by 3 by 2 gives 12 places, less the source's, so 11. The last is level 1, row 1,
            // column 2, offset (40, 10, 30), so it spans (41, 10, 30) to (42, 10, 30).
            var grid = (object[])dimension.ArrayRectangular(2, 3, 2, 10, 20, 30);
            Assert.Equal(11, grid.Length);
            AssertBox(grid.Last(), P(41, 10, 30), P(42, 10, 30));
            // 1 source + 3 polar + 11 grid copies = 15.
            Assert.Equal(15, drawing.Entities.Count);
        }

        [Fact]
        public void HighlightIsKeptAndUpdateDrawsThePointsAsTheyAre()
        {
            var dimension = drawing.AddDimOrdinate(P(0, 0, 0), P(1, 1, 0));
            dimension.Highlight(true);
            dimension.Move(P(0, 0, 0), P(1, 0, 0));
            dimension.Update();
            // Entities[0] is this ordinate, the drawing's only entity; the highlight is kept
            // through the Move.
            Assert.True(drawing.Entities[0].Highlighted);
            // Update ran after the Move by (1, 0, 0), so the drawn points are the moved ones.
            Assert.Equal(new[] { P(1, 0, 0), P(2, 1, 0) }, drawing.Entities[0].DrawnPoints);
        }

        [Fact]
        public void TransformsChangeThePointsInPlace()
        {
            var dimension = drawing.AddDimDiametric(P(1, 0, 0), P(2, 0, 0));
            // Trace: the Move shifts by (1, 0, 0) to (2, 0, 0) and (3, 0, 0); a quarter turn about
            // (1, 0, 0) then gives (1, 1, 0) and (1, 2, 0).
            dimension.Move(P(1, 1, 1), P(2, 1, 1));
            dimension.Rotate(P(1, 0, 0), Math.PI / 2);
            AssertBox(dimension, P(1, 1, 0), P(1, 2, 0));
            // A quarter turn about the y axis takes x to -z: (0, 1, -1) and (0, 2, -1).
            dimension.Rotate3D(P(0, 0, 0), P(0, 1, 0), Math.PI / 2);
            AssertBox(dimension, P(0, 1, -1), P(0, 2, -1));
            // Doubling about (0, 0, -1) gives (0, 2, -1) and (0, 4, -1); the matrix then sets y to
            // -z and z to y, giving (0, 1, 2) and (0, 1, 4).
            dimension.ScaleEntity(P(0, 0, -1), 2);
            dimension.TransformBy(new double[,] { { 1, 0, 0, 0 }, { 0, 0, -1, 0 }, { 0, 1, 0, 0 }, { 0, 0, 0, 1 } });
            AssertBox(dimension, P(0, 1, 2), P(0, 1, 4));
            // A 3 by 3 matrix is refused.
            Assert.Throws<ArgumentException>(() => dimension.TransformBy(new double[3, 3]));
        }

        [Fact]
        public void MirrorsMakeAMirroredCopyAndKeepTheSource()
        {
            var dimension = drawing.AddDimRadial(P(1, 0, 5), P(2, 1, 5));
            // Mirroring in the line y = x swaps x and y and keeps z: (0, 1, 5) to (1, 2, 5).
            AssertBox(dimension.Mirror(P(0, 0, 0), P(1, 1, 0)), P(0, 1, 5), P(1, 2, 5));
            // The plane z = 1 maps z to 2 - z, so 5 becomes -3.
            AssertBox(dimension.Mirror3D(P(0, 0, 1), P(1, 0, 1), P(0, 1, 1)), P(1, 0, -3), P(2, 1, -3));
            AssertBox(dimension, P(1, 0, 5), P(2, 1, 5));
        }

        [Fact]
        public void BoundingBoxTakesTheLeastAndGreatestOfEachCoordinate()
        {
            // Least and greatest per coordinate: x from -2 to 3, y from -1 to 4, z from 0 to 2.
            AssertBox(drawing.AddDimOrdinate(P(3, -1, 2), P(-2, 4, 0)), P(-2, -1, 0), P(3, 4, 2));
        }

        [Fact]
        public void IntersectWithExtendsWhatTheOptionSays()
        {
            var horizontal = drawing.AddDimDiametric(P(0, 0, 0), P(2, 0, 0));
            // The two lines meet at (3, 0, 0): t = 1.5 along horizontal and u = -1 along apart,
            // both outside 0..1, so only acExtendBoth finds it.
            var apart = drawing.AddDimOrdinate(P(3, 1, 0), P(3, 2, 0));
            Assert.Empty((double[])horizontal.IntersectWith(apart, AcExtendOption.acExtendNone));
            Assert.Empty((double[])horizontal.IntersectWith(apart, AcExtendOption.acExtendThisEntity));
            Assert.Empty((double[])horizontal.IntersectWith(apart, AcExtendOption.acExtendOtherEntity));
            AssertPoint(P(3, 0, 0), horizontal.IntersectWith(apart, AcExtendOption.acExtendBoth));
            // Crosses at t = 0.5 and u = 0.5, inside both segments, so no extension is needed.
            AssertPoint(P(1, 0, 0), horizontal.IntersectWith(drawing.AddDimRadial(P(1, -1, 0), P(1, 1, 0)), AcExtendOption.acExtendNone));
            // This line runs at z = 1, so the lines pass each other without meeting and even
            // acExtendBoth finds nothing.
            Assert.Empty((double[])horizontal.IntersectWith(drawing.AddDimRadial(P(1, -1, 1), P(1, 1, 1)), AcExtendOption.acExtendBoth));
            // Parallel lines: their cross product is zero, so the result is empty.
            Assert.Empty((double[])horizontal.IntersectWith(drawing.AddDimRadial(P(0, 1, 0), P(2, 1, 0)), AcExtendOption.acExtendBoth));
        }

        [Fact]
        public void APointThatIsNotThreeDoublesReachesTheCallerAsArgumentException()
        {
            var dimension = drawing.AddDimRadial(P(0, 0, 0), P(1, 0, 0));
            // A point of two coordinates is refused, and the caller still sees an
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => dimension.Move(new double[] { 1, 2 }, P(0, 0, 0)));
        }
    }
}
