/*
 * StatisticsCollectionClass is a creatable COM collection of Statistics objects. It can be filled
 * with Add, trimmed with Remove by integer index or RemoveAll, and walked with foreach through
 * GetEnumerator.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PacketXLib
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5D4735B4-08EF-4CD3-ADDF-007B33813DFA")]
    public class StatisticsCollectionClass : IPktXStatisticsCollection, StatisticsCollection, IEnumerable
    {
        // Methods
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] Statistics pStats);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Remove([In] int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Dispatch id -4 is the standard COM new-enum id, and the custom marshaler wraps the
        /// returned IEnumVARIANT as a .NET IEnumerator so that foreach can walk the items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
