/*
 * Wraps a COM class, identified by its GUID, as a creatable .NET type whose extern members have no
 * managed code. The runtime forwards each call over COM, converting arguments by their MarshalAs
 * attributes and turning failing HRESULTs into exceptions. Outgoing calls on IAcadObjectEvents
 * become .NET events through the IAcadObjectEvents_Event interface in the base list. The wrapper
 * holds no managed fields, so all state lives in the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// The GUID selects which COM class new activates, and FCanCreate permits that direct
    /// construction. ClassInterfaceType.None means no class interface is generated, so members are
    /// reached through the implemented interfaces.
    /// </summary>
    [ComImport]
    [Guid("16D269D7-DD1F-4E80-B482-E80B45A6D412")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("OdaX.IAcadObjectEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AcadDimOrdinateClass : IAcadDimOrdinate, AcadDimOrdinate, IAcadObjectEvents_Event
    {
        /// <summary>
        /// The DispId values on this class, 1026 through 1298, match those on the sibling dimension
        /// classes member for member, and they record each member's dispatch identifier. XDataType
        /// and XDataValue are outputs the COM object fills as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1026)]
        public virtual extern void GetXData([In][MarshalAs(UnmanagedType.BStr)] string AppName, [MarshalAs(UnmanagedType.Struct)] out object XDataType, [MarshalAs(UnmanagedType.Struct)] out object XDataValue);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1027)]
        public virtual extern void SetXData([In][MarshalAs(UnmanagedType.Struct)] object XDataType, [In][MarshalAs(UnmanagedType.Struct)] object XDataValue);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1028)]
        public virtual extern void Delete();

        /// <summary>
        /// UnmanagedType.Interface yields a typed wrapper the caller can use directly as
        /// AcadDictionary. This differs from Copy and Mirror, which return IDispatch and hand back
        /// a plain object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1033)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AcadDictionary GetExtensionDictionary();

        /// <summary>
        /// TypeLibFuncFlags.FHidden hides Erase from browsers, but the call still goes through.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Erase();

        /// <summary>
        /// NumberOfObjects crosses as a 32-bit int and AngleToFill as a double, both by value.
        /// CenterPoint goes inside a VARIANT, so a double[] of three values becomes a SAFEARRAY of
        /// VT_R8. The returned VARIANT is unpacked to object, and callers must inspect its type
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1285)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ArrayPolar([In] int NumberOfObjects, [In] double AngleToFill, [In][MarshalAs(UnmanagedType.Struct)] object CenterPoint);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1286)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);

        /// <summary>
        /// true reaches the COM object as VARIANT_BOOL -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1287)]
        public virtual extern void Highlight([In] bool HighlightFlag);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1288)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1289)]
        public virtual extern void Move([In][MarshalAs(UnmanagedType.Struct)] object FromPoint, [In][MarshalAs(UnmanagedType.Struct)] object ToPoint);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1290)]
        public virtual extern void Rotate([In][MarshalAs(UnmanagedType.Struct)] object BasePoint, [In] double RotationAngle);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1291)]
        public virtual extern void Rotate3D([In][MarshalAs(UnmanagedType.Struct)] object Point1, [In][MarshalAs(UnmanagedType.Struct)] object Point2, [In] double RotationAngle);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1292)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Mirror([In][MarshalAs(UnmanagedType.Struct)] object Point1, [In][MarshalAs(UnmanagedType.Struct)] object Point2);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1293)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Mirror3D([In][MarshalAs(UnmanagedType.Struct)] object Point1, [In][MarshalAs(UnmanagedType.Struct)] object Point2, [In][MarshalAs(UnmanagedType.Struct)] object point3);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1294)]
        public virtual extern void ScaleEntity([In][MarshalAs(UnmanagedType.Struct)] object BasePoint, [In] double ScaleFactor);

        /// <summary>
        /// The matrix is passed in a VARIANT. A managed double[,] crosses as a two-dimensional
        /// SAFEARRAY of VT_R8, whose bounds come from the managed array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1295)]
        public virtual extern void TransformBy([In][MarshalAs(UnmanagedType.Struct)] object TransformationMatrix);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1296)]
        public virtual extern void Update();

        /// <summary>
        /// Both out parameters are VARIANTs written by the COM object. If the call fails, the
        /// HRESULT surfaces as an exception instead of results.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1297)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object MinPoint, [MarshalAs(UnmanagedType.Struct)] out object MaxPoint);

        /// <summary>
        /// IntersectObject must expose IDispatch, so it should be a COM object or a COM-visible
        /// managed object. The AcExtendOption value crosses as its integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1298)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In][MarshalAs(UnmanagedType.IDispatch)] object IntersectObject, [In] AcExtendOption option);
    }
}
