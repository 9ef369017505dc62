/*
 * Declares a managed wrapper over the COM class named by its GUID. Constructing it with new asks
 * COM to create that object, and each extern member forwards straight to it without any managed
 * body. Arguments and results cross according to their MarshalAs attributes: strings travel as
 * BSTR, points, matrices and array results as VARIANT, and returned objects as IDispatch. Listing
 * IAcadObjectEvents_Event alongside ComSourceInterfaces lets .NET handlers subscribe to the
 * object's outgoing event calls. No state is kept on the managed side, so every call reaches the
 * COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// ComImport with TypeLibTypeFlags.FCanCreate makes new AcadDimDiametricClass() activate the
    /// COM class with this GUID, so the GUID must match a registered class or creation throws a
    /// COMException. The ComSourceInterfaces string is a null-separated list closed by a double
    /// null, and here it names one event interface.
    /// </summary>
    [ComImport]
    [Guid("DBA318CB-E8BF-4999-AF1A-40FB811D5EFB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("OdaX.IAcadObjectEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AcadDimDiametricClass : IAcadDimDiametric, AcadDimDiametric, IAcadObjectEvents_Event
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime gives each member no IL body, and the runtime
        /// routes the call to the COM object. With no PreserveSig, a failing HRESULT becomes a
        /// thrown exception rather than a return value. Both out values arrive as VARIANTs unpacked
        /// to object, so check their runtime type, often an array, before casting. A null AppName
        /// is sent as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1026)]
        public virtual extern void GetXData([In][MarshalAs(UnmanagedType.BStr)] string AppName, [MarshalAs(UnmanagedType.Struct)] out object XDataType, [MarshalAs(UnmanagedType.Struct)] out object XDataValue);

        /// <summary>
        /// Both arguments are wrapped in VARIANTs. A managed array goes over as a SAFEARRAY:
        /// short[] becomes an array of VT_I2 and object[] an array of VARIANTs, so the element
        /// types the caller picks are the ones the COM side receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1027)]
        public virtual extern void SetXData([In][MarshalAs(UnmanagedType.Struct)] object XDataType, [In][MarshalAs(UnmanagedType.Struct)] object XDataValue);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1028)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1033)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AcadDictionary GetExtensionDictionary();

        /// <summary>
        /// TypeLibFuncFlags.FHidden hides Erase from type-library browsers, but it stays callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1141)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Erase();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1285)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ArrayPolar([In] int NumberOfObjects, [In] double AngleToFill, [In][MarshalAs(UnmanagedType.Struct)] object CenterPoint);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1286)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);

        /// <summary>
        /// A bool on a COM call crosses as a VARIANT_BOOL, so true arrives as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1287)]
        public virtual extern void Highlight([In] bool HighlightFlag);

        /// <summary>
        /// The IDispatch return surfaces as a plain object wrapper. Casting it to a typed interface
        /// performs a QueryInterface and throws InvalidCastException if the object does not support
        /// that interface.
        /// </summary>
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

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1295)]
        public virtual extern void TransformBy([In][MarshalAs(UnmanagedType.Struct)] object TransformationMatrix);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1296)]
        public virtual extern void Update();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1297)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object MinPoint, [MarshalAs(UnmanagedType.Struct)] out object MaxPoint);

        /// <summary>
        /// The AcExtendOption value crosses as its underlying integer. The result comes back as a
        /// VARIANT unpacked to object, and the COM object decides its contents and type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1298)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In][MarshalAs(UnmanagedType.IDispatch)] object IntersectObject, [In] AcExtendOption option);
    }
}
