using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// Stand-in for the CAD engine's drawing (its model space). Creating one registers the three
    /// dimension classes with the ole32 stand-in, so that <c>new AcadDimRadialClass()</c> works.
    /// </summary>
    public class Drawing : IClassFactory
    {
        public Drawing()
        {
            foreach (var type in new[] { typeof(AcadDimDiametricClass), typeof(AcadDimRadialClass), typeof(AcadDimOrdinateClass) })
            {
                var clsid = type.GUID;
                Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, this, 1, 1, out _));
            }
        }

        /// <summary>
        /// The dimensions in the drawing, in the order they were made.
        /// </summary>
        public List<Dimension> Entities { get; } = new List<Dimension>();

        public AcadDimDiametricClass AddDimDiametric(object chordPoint, object farChordPoint)
        {
            return Wrap<AcadDimDiametricClass>(Add(chordPoint, farChordPoint));
        }

        public AcadDimRadialClass AddDimRadial(object center, object chordPoint)
        {
            return Wrap<AcadDimRadialClass>(Add(center, chordPoint));
        }

        public AcadDimOrdinateClass AddDimOrdinate(object definitionPoint, object leaderEndPoint)
        {
            return Wrap<AcadDimOrdinateClass>(Add(definitionPoint, leaderEndPoint));
        }

        /// <summary>
        /// The class factory: a new dimension with both points at the origin.
        /// </summary>
        public void CreateInstance(object outer, ref Guid iid, out IntPtr instance)
        {
            instance = Marshal.GetIUnknownForObject(Add(new double[3], new double[3]));
        }

        internal Dimension Add(object first, object second)
        {
            var dimension = new Dimension(this, first, second);
            Entities.Add(dimension);
            return dimension;
        }

        /// <summary>
        /// The project's class over the stand-in object, so every call goes through src/.
        /// </summary>
        static T Wrap<T>(Dimension dimension)
        {
            var unknown = Marshal.GetIUnknownForObject(dimension);
            try
            {
                return (T)Marshal.GetTypedObjectForIUnknown(unknown, typeof(T));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        [DllImport("ole32.dll")]
        static extern int CoRegisterClassObject([In] ref Guid clsid, [MarshalAs(UnmanagedType.IUnknown)] object factory, uint context, uint flags, out uint cookie);
    }
}
