/*
 * Declares internal types that sit between managed code and native structures. They are a form
 * whose fields hold native pointers, an exception that carries a native error pointer, and structs
 * whose static helpers pass copying or destruction to NativeMethods.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BelnoVex;

internal class ListSelectionForm : Form
{
    private unsafe NativeOwner* m_pOwner;
    private int m_nCount;
    private unsafe NativeItem* m_pItem;
    private unsafe NativeError* m_pError;
    private Label m_lblFirst;
    private Label m_lblSecond;
    private ListView m_lvItems;
    private Button m_btnFirst;
    private Button m_btnSecond;
    private bool m_bFlag;
    private unsafe NativeData* m_pData;
}

/// <summary>
/// Carries a native error pointer and sets no message of its own. GetError returns exactly the
/// pointer that was passed in.
/// </summary>
internal class NativeErrorException : Exception
{
    private unsafe NativeError* m_pError;

    public unsafe NativeErrorException(NativeError* pError)
    {
        m_pError = pError;
    }

    public unsafe NativeError* GetError()
    {
        return m_pError;
    }
}

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeRecord
{
    [SpecialName]
    public unsafe static void MarshalCopy(NativeRecord* pDestination, NativeRecord* pSource)
    {
        NativeMethods.Copy(pDestination, pSource);
    }
}

[DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
internal struct NativeEntry
{
    [SpecialName]
    public unsafe static void MarshalCopy(NativeEntry* pDestination, NativeEntry* pSource)
    {
        NativeMethods.Copy(pDestination, pSource);
    }
}

/// <summary>
/// The layout is fixed at 12 bytes. MarshalCopy and MarshalDestroy pass the work straight to
/// NativeMethods.
/// </summary>
[DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NativeBlock
{
    [SpecialName]
    public unsafe static void MarshalCopy(NativeBlock* pDestination, NativeBlock* pSource)
    {
        NativeMethods.Copy(pDestination, pSource);
    }

    [SpecialName]
    public unsafe static void MarshalDestroy(NativeBlock* pBlock)
    {
        NativeMethods.DestroyBlock(pBlock);
    }
}
