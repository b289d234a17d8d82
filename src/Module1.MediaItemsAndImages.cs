internal partial class Module1 {
    internal static unsafe sbyte* GetAccountPicture() {
        return (sbyte*)((nint)globalSetting + 557);
    }
    internal static unsafe sbyte* GetAccountToken() {
        return (sbyte*)((nint)globalSetting + 1331);
    }
    /// <summary>
    /// Copies bytes from value into the settings block at byte 557 + 774 = 1331, the same spot
    /// GetAccountToken points at. The copy includes the first zero byte and has no length limit, so
    /// the source must fit the space there.
    /// </summary>
    internal static unsafe void SetAccountToken(sbyte* value) {
        sbyte* a = value;
        sbyte b;
        // c is the distance from the source to the destination. Adding it to the source cursor a
        // gives the matching destination byte, so one cursor walks both buffers. Example: value at
        // 1000 and destination at 5331 gives c = 4331, so when a is 1002 the byte goes to 5333.
        int c = (int)((nint)globalSetting + 1331 - (nint)value);
        // The do-while copies a byte before it tests it, so the zero byte that ends the string is
        // written too.
        do {
            b = *a;
            *(sbyte*)(c + (nint)a) = b;
            a = (sbyte*)((nint)a + 1);
        } while (b != 0);
    }
    /// <summary>
    /// Copies the other way from SetAccountToken: bytes go from the settings block at offset 37
    /// into the caller's buffer v, up to and including the first zero byte. v must be large enough.
    /// </summary>
    internal static unsafe void CopyHubName(sbyte* v) {
        FenreraGlobalSetting* a;
        sbyte b;
        FenreraGlobalSetting* c = (FenreraGlobalSetting*)((nint)globalSetting + 37);
        a = c;
        // d is the distance from the source slot to v. Adding it to the source cursor gives the
        // destination byte, the same trick SetAccountToken uses.
        int d = (int)((nint)v - (nint)c);
        do {
            b = *(sbyte*)a;
            *(sbyte*)(d + (nint)a) = b;
            a = (FenreraGlobalSetting*)((nint)a + 1);
        } while (b != 0);
    }
    /// <summary>
    /// Works the same as CopyHubName but reads from offset 167 of the settings block.
    /// </summary>
    internal static unsafe void CopyHubId(sbyte* v) {
        FenreraGlobalSetting* a;
        sbyte b;
        FenreraGlobalSetting* c = (FenreraGlobalSetting*)((nint)globalSetting + 167);
        a = c;
        int d = (int)((nint)v - (nint)c);
        do {
            b = *(sbyte*)a;
            *(sbyte*)(d + (nint)a) = b;
            a = (FenreraGlobalSetting*)((nint)a + 1);
        } while (b != 0);
    }
    internal static unsafe int GetGlobalSettingValueA() {
        return *(int*)globalSetting;
    }
    internal static unsafe int GetGlobalSettingValueB() {
        return *(int*)((nint)globalSetting + 4);
    }
    /// <summary>
    /// Any nonzero int at offset 8 reads as true. Only 0 gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetGlobalSettingFlag() {
        return *(int*)((nint)globalSetting + 8) != 0;
    }
    /// <summary>
    /// Reads the int at offset 4 and casts it to unsigned, so a negative stored value would come
    /// back as a very large count.
    /// </summary>
    internal static unsafe uint GetListSize(std.xj* a) {
        return (uint)(*(int*)((nint)a + 4));
    }
    /// <summary>
    /// Only the node memory is released. The list argument and the count are not used.
    /// </summary>
    internal static unsafe void DeallocateListNode(std.xn* a, std.xm._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    /// <summary>
    /// Returns a pointer to the string that sits at offset 4 inside the object, not a copy. It
    /// stays valid only while that object lives.
    /// </summary>
    internal static unsafe std.@string* GetStringMember(talk_base.xp* a) {
        return (std.@string*)((nint)a + 4);
    }
    /// <summary>
    /// Reads the GCHandle kept as a 32-bit int in r, allocates a new handle to the same managed
    /// object and stores it in a. a and r then each hold their own handle, and each one needs its
    /// own FreeGcRoot.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FenreraProgressUIRoot* CopyGcRoot(FenreraProgressUIRoot* a, FenreraProgressUIRoot* r) {
        nint b = new System.IntPtr(*(int*)r);
        System.IntPtr c;
        System.Runtime.InteropServices.GCHandle d = (System.Runtime.InteropServices.GCHandle)b;
        c = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(d.Target);
        *(int*)a = (int)c.ToPointer();
        return a;
    }
    /// <summary>
    /// Frees the handle stored in a and sets the slot to zero so the slot no longer names a handle.
    /// Freeing an already-freed or zero handle throws.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcRoot(FenreraProgressUIRoot* a) {
        nint b = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle c = (System.Runtime.InteropServices.GCHandle)b;
        c.Free();
        *(int*)a = 0;
    }
    /// <summary>
    /// Turns the stored handle back into its managed object. The cast throws if the target is of
    /// some other type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe FenreraProgressUI GetProgressUI(FenreraProgressUIRoot* a) {
        nint b = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle c = (System.Runtime.InteropServices.GCHandle)b;
        return (FenreraProgressUI)c.Target;
    }
    /// <summary>
    /// FenreraMediaItem is read by byte offset. Ints sit at 0, 4, 8, 12, 16, 20 and 24, one-byte
    /// flags at 28 and 29, std strings at 32, 60, 88, 116, 168, 196 and 224 (28 bytes apart), and
    /// TagLib strings at 144, 152 and 160. Each getter and setter here must use the same offset as
    /// its partner.
    /// </summary>
    internal static unsafe int GetMediaItemNumberD(fenrera.FenreraMediaItem* a) {
        return *(int*)((nint)a + 20);
    }
    internal static unsafe void SetMediaItemNumberD(fenrera.FenreraMediaItem* a, int i) {
        *(int*)((nint)a + 20) = i;
    }
    internal static unsafe int GetMediaItemNumberE(fenrera.FenreraMediaItem* a) {
        return *(int*)((nint)a + 24);
    }
    internal static unsafe void SetMediaItemNumberE(fenrera.FenreraMediaItem* a, int i) {
        *(int*)((nint)a + 24) = i;
    }
    /// <summary>
    /// Reads the single byte at 28, the same byte SetMediaItemFlagA writes. Any nonzero value reads
    /// as true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetMediaItemFlagA(fenrera.FenreraMediaItem* a) {
        return *(byte*)((nint)a + 28) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetMediaItemFlagB(fenrera.FenreraMediaItem* a) {
        return *(byte*)((nint)a + 29) != 0;
    }
    /// <summary>
    /// Start 0 and the largest count ask for the whole of n. The setters at 32, 60, 88, 168, 196
    /// and 224 work the same way at their own offsets.
    /// </summary>
    internal static unsafe void SetMediaItemTextD(fenrera.FenreraMediaItem* a, std.@string* n) {
        AssignString((std.@string*)((nint)a + 116), n, 0u, uint.MaxValue);
    }
    /// <summary>
    /// Writes the bool as one byte at offset 28. The marshalling keeps it one byte wide, so it does
    /// not spill into flag B at 29.
    /// </summary>
    internal static unsafe void SetMediaItemFlagA(fenrera.FenreraMediaItem* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b) {
        *(bool*)((nint)a + 28) = b;
    }
    internal static unsafe void SetMediaItemFlagB(fenrera.FenreraMediaItem* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b) {
        *(bool*)((nint)a + 29) = b;
    }
    internal static unsafe int GetMediaItemSize(fenrera.FenreraMediaItem* a) {
        return *(int*)((nint)a + 12);
    }
    /// <summary>
    /// Bit rate is the first int of the item, so it is read straight through the item pointer with
    /// no offset.
    /// </summary>
    internal static unsafe int GetMediaItemBitRate(fenrera.FenreraMediaItem* a) {
        return *(int*)a;
    }
    internal static unsafe int GetMediaItemDuration(fenrera.FenreraMediaItem* a) {
        return *(int*)((nint)a + 8);
    }
    internal static unsafe void SetMediaItemPath(fenrera.FenreraMediaItem* a, std.@string* n) {
        AssignString((std.@string*)((nint)a + 32), n, 0u, uint.MaxValue);
    }
    internal static unsafe void SetMediaItemName(fenrera.FenreraMediaItem* a, std.@string* n) {
        AssignString((std.@string*)((nint)a + 60), n, 0u, uint.MaxValue);
    }
    internal static unsafe void SetMediaItemType(fenrera.FenreraMediaItem* a, std.@string* n) {
        AssignString((std.@string*)((nint)a + 88), n, 0u, uint.MaxValue);
    }
    internal static unsafe void SetMediaItemBitRate(fenrera.FenreraMediaItem* a, int br) {
        *(int*)a = br;
    }
    internal static unsafe void SetMediaItemDuration(fenrera.FenreraMediaItem* a, int dur) {
        *(int*)((nint)a + 8) = dur;
    }
    internal static unsafe void SetMediaItemSize(fenrera.FenreraMediaItem* a, int s) {
        *(int*)((nint)a + 12) = s;
    }
    /// <summary>
    /// Hands the TagLib string at offset 144 and the source to hpx. Tags B and C do the same at 152
    /// and 160.
    /// </summary>
    internal static unsafe void SetMediaItemTagA(fenrera.FenreraMediaItem* a, TagLib.String* n) {
        hpx((TagLib.String*)((nint)a + 144), n);
    }
    internal static unsafe void SetMediaItemTagB(fenrera.FenreraMediaItem* a, TagLib.String* n) {
        hpx((TagLib.String*)((nint)a + 152), n);
    }
    internal static unsafe void SetMediaItemTagC(fenrera.FenreraMediaItem* a, TagLib.String* n) {
        hpx((TagLib.String*)((nint)a + 160), n);
    }
    internal static unsafe void SetMediaItemNumberA(fenrera.FenreraMediaItem* a, int s) {
        *(int*)((nint)a + 4) = s;
    }
    internal static unsafe int GetMediaItemNumberA(fenrera.FenreraMediaItem* a) {
        return *(int*)((nint)a + 4);
    }
    internal static unsafe void SetMediaItemNumberC(fenrera.FenreraMediaItem* a, int i) {
        *(int*)((nint)a + 16) = i;
    }
    internal static unsafe int GetMediaItemNumberC(fenrera.FenreraMediaItem* a) {
        return *(int*)((nint)a + 16);
    }
    internal static unsafe void SetMediaItemTextE(fenrera.FenreraMediaItem* a, std.@string* n) {
        AssignString((std.@string*)((nint)a + 168), n, 0u, uint.MaxValue);
    }
    internal static unsafe void SetMediaItemTextF(fenrera.FenreraMediaItem* a, std.@string* n) {
        AssignString((std.@string*)((nint)a + 196), n, 0u, uint.MaxValue);
    }
    internal static unsafe void SetMediaItemTextG(fenrera.FenreraMediaItem* a, std.@string* n) {
        AssignString((std.@string*)((nint)a + 224), n, 0u, uint.MaxValue);
    }
    /// <summary>
    /// Each LockMutex must be paired with one UnlockMutex on the same JMutex.
    /// </summary>
    internal static unsafe void LockMutex(JMutex* m) {
        Lock(m);
    }
    internal static unsafe void UnlockMutex(JMutex* m) {
        Unlock(m);
    }
    /// <summary>
    /// The product is taken in int before the cast, so 3 gives Sleep(3000). Only values up to
    /// 2147483 stay exact.
    /// </summary>
    internal static void SleepSeconds(int seconds) {
        Sleep((uint)(seconds * 1000));
    }
    /// <summary>
    /// The message text is stored at offset 12 of the exception object itself. The pointer is valid
    /// only while that object lives.
    /// </summary>
    internal static unsafe sbyte* GetExceptionMessage(cimg_library.CImgException* a) {
        return (sbyte*)((nint)a + 12);
    }
    /// <summary>
    /// Each Destroy method below treats its CImg exception as its std.exception base and passes it
    /// to DestroyException.
    /// </summary>
    internal static unsafe void DestroyCImgException(cimg_library.CImgException* a) {
        DestroyException((std.exception*)a);
    }
    internal static unsafe void DestroyCImgInstanceException(cimg_library.CImgInstanceException* a) {
        DestroyException((std.exception*)a);
    }
    internal static unsafe void DestroyCImgArgumentException(cimg_library.CImgArgumentException* a) {
        DestroyException((std.exception*)a);
    }
    internal static unsafe void DestroyCImgIOException(cimg_library.CImgIOException* a) {
        DestroyException((std.exception*)a);
    }
    /// <summary>
    /// The stream is set up lazily and then kept in doh. A non-null file replaces the stored
    /// stream, and every call returns whatever is stored at that point.
    /// </summary>
    internal static unsafe _iobuf* GetOrSetOutputStream(_iobuf* @file) {
        // Bit 0 of dno records that the default stream has been set. It is set before the work
        // starts, so setup runs only once.
        if ((dno & 1u) == 0u) {
            dno = dno | 1u;
            bool a = false;
            // a turns true only after doh is assigned. If __iob_func throws, the finally block
            // clears bit 0 with the mask ~1u, so the next call tries again.
            try {
                doh = (_iobuf*)((nint)__iob_func() + 64);
                a = true;
            } finally {
                if (!a) {
                    dno = dno & 4294967294u;
                }
            }
        }
        // A null file keeps the current stream. Non-null replaces it for this call and all later
        // ones.
        if (@file != null) {
            doh = @file;
        }
        return doh;
    }
    /// <summary>
    /// Always returns false, whatever the state.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsEnabled() {
        return false;
    }
    /// <summary>
    /// Computes the result in double and casts it back to float.
    /// </summary>
    internal static float Abs(float a) {
        return (float)System.Math.Abs((double)a);
    }
    /// <summary>
    /// Math.Abs throws OverflowException for int.MinValue, because its positive value does not fit
    /// in an int.
    /// </summary>
    internal static int Abs(int a) {
        return System.Math.Abs(a);
    }
    /// <summary>
    /// Compares at most l bytes with ASCII letters folded to lower case. It returns 0 if all l
    /// bytes match, otherwise the signed difference of the first folded pair that differs.
    /// </summary>
    internal static unsafe int CompareIgnoreCase(sbyte* str1, sbyte* str2, int l) {
        if (l == 0) {
            return 0;
        }
        // Only str1 is checked for null. ~(-1) is 0, so both null gives 0 and only str1 null gives
        // -1. If str1 is non-null, str2 must be non-null too.
        if (str1 == null) {
            int i = -1;
            if ((nint)str2 == 0) {
                i = ~i;
            }
            return i;
        }
        sbyte* a;
        int b;
        sbyte c, d;
        int e = 0;
        b = 0;
        if (0 < l) {
            a = str2;
            int f;
            // h is the distance from str2 to str1, so a + h reads the str1 byte at the same index
            // as a.
            int h = (int)((nint)str1 - (nint)str2);
            do {
                d = *(sbyte*)(h + (nint)a);
                int m;
                // The byte cast wraps, so (d + 191) is at most 25 only for 65 to 90, the letters A
                // to Z. Example: 'A' is 65, and 65 + 191 = 256 wraps to 0. Adding 32 turns the
                // letter into lower case.
                if ((byte)(d + 191) <= 25u) {
                    m = d + 32;
                } else {
                    m = d;
                }
                c = *a;
                if ((byte)(c + 191) <= 25u) {
                    f = c + 32;
                } else {
                    f = c;
                }
                // Example: 'a' (97) against 'C', which folds to 99, gives e = -2 and stops the
                // loop. A zero byte does not end the loop, so l must not run past readable memory.
                e = (sbyte)m - (sbyte)f;
                if (e != 0) {
                    break;
                }
                b = b + 1;
                a = (sbyte*)((nint)a + 1);
            } while (b < l);
        }
        int n;
        // b reaches l only when no pair differed, so a match over the whole length gives 0.
        if (b == l) {
            n = 0;
        } else {
            n = e;
        }
        return n;
    }
    /// <summary>
    /// Measures both strings up to their zero bytes, then compares one byte more than the shorter
    /// length, so the shorter string's zero byte takes part.
    /// </summary>
    internal static unsafe int CompareIgnoreCaseAll(sbyte* str1, sbyte* str2) {
        if (str1 == null) {
            int f = -1;
            if ((nint)str2 == 0) {
                f = ~f;
            }
            return f;
        }
        sbyte* a;
        sbyte* b = str1;
        if (*str1 != 0) {
            do {
                b = (sbyte*)((nint)b + 1);
            } while (*b != 0);
        }
        uint c, d;
        uint e = (uint)(int)((nint)b - (nint)str1);
        a = str2;
        if (*str2 != 0) {
            do {
                a = (sbyte*)((nint)a + 1);
            } while (*a != 0);
        }
        d = (uint)(int)((nint)a - (nint)str2);
        if (e < d) {
            c = e;
        } else {
            c = d;
        }
        // Example: "abc" against "ABCD" gives lengths 3 and 4, so 4 bytes are compared. The fourth
        // pair is 0 against 'd' (100), which gives -100.
        return CompareIgnoreCase(str1, str2, (int)c + 1);
    }
    /// <summary>
    /// Rewrites str in place with the short path from GetShortPathNameA, using a 260-byte temporary
    /// buffer. If the call returns 0, str is left as it was. The temporary buffer is freed either
    /// way.
    /// </summary>
    internal static unsafe void ToShortPath(sbyte* str) {
        if (str != null && *str != 0) {
            sbyte* a;
            sbyte* b = (sbyte*)malloc(260u);
            if (GetShortPathNameA(str, b, 260u) != 0u) {
                a = b;
                sbyte c;
                // d is the distance from the temporary buffer to str, so each byte goes back into
                // the caller's buffer, zero byte included.
                int d = (int)((nint)str - (nint)b);
                do {
                    c = *a;
                    *(sbyte*)(d + (nint)a) = c;
                    a = (sbyte*)((nint)a + 1);
                } while (c != 0);
            }
            free(b);
        }
    }
    internal static unsafe void DestroyDisplay(cimg_library.CImgDisplay* a) {
        ggd(a);
    }
    /// <summary>
    /// True only when the ints at offsets 12 and 16 are both nonzero. Trace: both nonzero sets b to
    /// 0, and 0 maps to 1.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDisplayValid(cimg_library.CImgDisplay* a) {
        int b;
        if (*(int*)((nint)a + 12) != 0 && *(int*)((nint)a + 16) != 0) {
            b = 0;
        } else {
            b = 1;
        }
        return (byte)((byte)b == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Does anything only while the byte at 36 is nonzero. It destroys the window handle stored at
    /// 1212 if there is one and zeroes it.
    /// </summary>
    internal static unsafe void CloseDisplayWindow(cimg_library.CImgDisplay* a) {
        if (*(byte*)((nint)a + 36) != 0) {
            uint b = (uint)(*(int*)((nint)a + 1212));
            if (b != 0u) {
                DestroyWindow(b);
            }
            *(int*)((nint)a + 1212) = 0;
            // If the ushort at 1296 is nonzero, the stored DEVMODE at 1228 is applied through
            // ChangeDisplaySettingsW before the flag at 36 is cleared. Clearing the flag makes a
            // second call do nothing.
            if (*(ushort*)((nint)a + 1296) != 0) {
                ChangeDisplaySettingsW((_devicemodeW*)((nint)a + 1228), 0u);
            }
            *(sbyte*)((nint)a + 36) = 0;
        }
    }
    internal static unsafe tinyxml2.XMLElement* GetFirstChildElement(tinyxml2.XMLNode* a, sbyte* value) {
        return htr(a, value);
    }
    /// <summary>
    /// StringToHGlobalAnsi makes an ANSI copy of s in unmanaged memory. That copy is measured up to
    /// its zero byte and assigned into os, then freed.
    /// </summary>
    internal static unsafe void MarshalString(string s, std.@string* os) {
        sbyte* a, b;
        nint c;
        int d;
        System.IntPtr e = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
        a = (sbyte*)e.ToPointer();
        b = a;
        if (*a != 0) {
            do {
                b = (sbyte*)((nint)b + 1);
            } while (*b != 0);
        }
        // d counts the bytes before the zero byte, so the terminator is not put into os.
        d = (int)((nint)b - (nint)a);
        // The assign must happen before FreeHGlobal, because a points into the block that is freed
        // next.
        AssignString(os, a, (uint)d);
        c = new System.IntPtr(a);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(c);
    }
    /// <summary>
    /// Code page 0 is the system ANSI page. A length of -1 makes the conversion read through the
    /// zero byte and write it too. result_size is counted in wide chars.
    /// </summary>
    internal static unsafe void ToWideChar(sbyte* charArray, char* result, int result_size) {
        MultiByteToWideChar(0u, 0u, charArray, -1, result, result_size);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReplaceFirst(std.@string* str, std.@string* from, std.@string* to) {
        uint a;
        sbyte* b;
        // The length of from is at offset 16 and its capacity at 20. A capacity of 16 or more
        // means the text lives on the heap behind the pointer at offset 0; otherwise it sits
        // inline in the object.
        uint c = (uint)(*(int*)((nint)from + 16));
        if (16u <= (uint)(*(int*)((nint)from + 20))) {
            b = (sbyte*)*(int*)from;
        } else {
            b = (sbyte*)from;
        }
        a = FindString(str, b, 0u, c);
        // uint.MaxValue is the not-found result of the search, so str is left unchanged and false
        // comes back.
        if (a == uint.MaxValue) {
            return false;
        }
        // Replaces exactly from's length of characters at the match with the whole of to. Example:
        // "a-b-c" with "-" and "+" becomes "a+b-c"; only the first match changes.
        ReplaceString(str, a, (uint)(*(int*)((nint)from + 16)), to, 0u, uint.MaxValue);
        return true;
    }
    internal static unsafe std.@string* AppendString(std.@string* a, std.@string* _Right) {
        // Start 0 and the largest count append the whole of _Right.
        return AppendString(a, _Right, 0u, uint.MaxValue);
    }
    /// <summary>
    /// Byte images use ints at 0, 4, 8 and 12 for width, height, depth and spectrum, a shared flag
    /// byte at 16 and the data pointer at 20. The buffer is freed only when the shared flag is 0.
    /// </summary>
    internal static unsafe void DestroyByteImage(cimg_library.zl* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
    }
    internal static unsafe int GetImageWidth(cimg_library.zl* a) {
        return *(int*)a;
    }
    internal static unsafe int GetImageHeight(cimg_library.zl* a) {
        return *(int*)((nint)a + 4);
    }
    /// <summary>
    /// Loads through giy with 0 as the second argument.
    /// </summary>
    internal static unsafe cimg_library.zl* LoadImageFromFile(cimg_library.zl* a, sbyte* filename) {
        return giy(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadImageFromFileWithPixelSize(cimg_library.zl* a, sbyte* filename, uint bytes_per_pixel) {
        return hqb(a, 0, filename, bytes_per_pixel);
    }
    internal static unsafe void DestroyFloatImage(cimg_library.zm* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
    }
    /// <summary>
    /// Zeroing all six fields gives an empty, unshared image with no buffer. A later destroy then
    /// calls free on 0, which the C standard treats as doing nothing.
    /// </summary>
    internal static unsafe cimg_library.zm* InitFloatImage(cimg_library.zm* a) {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return a;
    }
    /// <summary>
    /// The first int is the buffer pointer. When it equals the address of the inline storage at a +
    /// 4, nothing was allocated on the heap, so it is not freed.
    /// </summary>
    internal static unsafe void FreeDynArrayA(tinyxml2.zn* a) {
        uint b = (uint)(*(int*)a);
        if (!((int)b == (nint)a + 4)) {
            free(b);
        }
    }
    internal static unsafe void FreeDynArrayB(tinyxml2.zo* a) {
        uint b = (uint)(*(int*)a);
        if (!((int)b == (nint)a + 4)) {
            free(b);
        }
    }
    /// <summary>
    /// True when the first ints differ, that is, when the two iterators point at different places.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqual(std.zj* a, std.zj* _Right) {
        return (byte)((byte)(*(int*)a == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe FenreraProgressUI ResolveProgressUI(FenreraProgressUIRoot* a) {
        nint b = new System.IntPtr(*(int*)a);
        System.Runtime.InteropServices.GCHandle c = (System.Runtime.InteropServices.GCHandle)b;
        return (FenreraProgressUI)c.Target;
    }
    /// <summary>
    /// Frees an unshared buffer, then zeroes every field. The image ends in the same state
    /// InitByteImage gives, so it can be reused.
    /// </summary>
    internal static unsafe cimg_library.zl* ClearByteImage(cimg_library.zl* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return a;
    }
    /// <summary>
    /// Calls giq on a with the four sizes, passes its result to gjl with value, and returns what
    /// gjl returns.
    /// </summary>
    internal static unsafe cimg_library.zl* FillByteImage(cimg_library.zl* a, uint size_x, uint size_y, uint size_z, uint size_c, byte value) {
        return gjl(giq(a, size_x, size_y, size_z, size_c), value);
    }
    /// <summary>
    /// If neither image is shared, the two images swap fields, so img takes over a's buffer.
    /// Otherwise giq is called on img with a's data pointer and four dimensions.
    /// </summary>
    internal static unsafe cimg_library.zl* MoveByteImageTo(cimg_library.zl* a, cimg_library.zl* img) {
        if (*(byte*)((nint)a + 16) == 0 && *(byte*)((nint)img + 16) == 0) {
            SwapByteImage(a, img);
        } else {
            giq(img, (byte*)*(int*)((nint)a + 20), (uint)(*(int*)a), (uint)(*(int*)((nint)a + 4)), (uint)(*(int*)((nint)a + 8)), (uint)(*(int*)((nint)a + 12)));
        }
        // After a swap, a holds img's old buffer and flag, so this frees the buffer img had
        // before. Then a is zeroed and left empty.
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return img;
    }
    internal static unsafe int GetImageDepth(cimg_library.zl* a) {
        return *(int*)((nint)a + 8);
    }
    internal static unsafe int GetImageSpectrum(cimg_library.zl* a) {
        return *(int*)((nint)a + 12);
    }
    /// <summary>
    /// The four dimensions are multiplied as int. Example: 640 x 480 x 1 x 3 gives 921600, and any
    /// zero dimension gives 0.
    /// </summary>
    internal static unsafe uint GetImageSize(cimg_library.zl* a) {
        return (uint)(*(int*)((nint)a + 12) * *(int*)((nint)a + 8) * *(int*)((nint)a + 4) * *(int*)a);
    }
    /// <summary>
    /// Byte offset = x + width * (y + height * (z + depth * c)). Example: width 4, height 3, depth
    /// 1 and (x, y, z, c) = (1, 2, 0, 1) give ((1 + 0) * 3 + 2) * 4 + 1 = 21. Nothing checks the
    /// bounds.
    /// </summary>
    internal static unsafe byte* GetPixelPointer(cimg_library.zl* a, uint x, uint y, uint z, uint c) {
        return (byte*)(((*(int*)((nint)a + 8) * (int)c + (int)z) * *(int*)((nint)a + 4) + (int)y) * *(int*)a + *(int*)((nint)a + 20) + (int)x);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsImageEmpty(cimg_library.zl* a) {
        int b;
        if (*(int*)((nint)a + 20) != 0 && *(int*)a != 0 && *(int*)((nint)a + 4) != 0 && *(int*)((nint)a + 8) != 0 && *(int*)((nint)a + 12) != 0) {
            b = 0;
        } else {
            b = 1;
        }
        return (byte)b != 0;
    }
    internal static unsafe void DestroyImageA(cimg_library.zu* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
    }
    internal static unsafe void DestroyImageB(cimg_library.zv* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
    }
    internal static unsafe void DestroyCharImage(cimg_library.zw* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInsideWideString(std.wstring* a, char* _Ptr) {
        if (_Ptr != null) {
            char* b, c;
            uint d = (uint)(*(int*)((nint)a + 20));
            if (8u <= d) {
                c = (char*)*(int*)a;
            } else {
                c = (char*)a;
            }
            if ((nuint)(nint)_Ptr >= (nuint)(nint)c) {
                if (8u <= d) {
                    b = (char*)*(int*)a;
                } else {
                    b = (char*)a;
                }
                // The end is start + length * 2 bytes and is not included. Example: length 5
                // starting at 1000 accepts 1000 through 1009 and rejects 1010.
                if ((nuint)(*(int*)((nint)a + 16) * 2 + (nint)b) > (nuint)(nint)_Ptr) {
                    return true;
                }
            }
        }
        return false;
    }
    internal static unsafe cimg_library.zl* InitByteImage(cimg_library.zl* a) {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return a;
    }
    /// <summary>
    /// Exchanges all six fields, the shared flag included. No memory is allocated or freed, so each
    /// buffer still has exactly one owner.
    /// </summary>
    internal static unsafe cimg_library.zl* SwapByteImage(cimg_library.zl* a, cimg_library.zl* img) {
        bool b;
        byte* c;
        uint d, e, f;
        uint h = (uint)(*(int*)a);
        *(int*)a = *(int*)img;
        *(int*)img = (int)h;
        f = (uint)(*(int*)((nint)a + 4));
        *(int*)((nint)a + 4) = *(int*)((nint)img + 4);
        *(int*)((nint)img + 4) = (int)f;
        e = (uint)(*(int*)((nint)a + 8));
        *(int*)((nint)a + 8) = *(int*)((nint)img + 8);
        *(int*)((nint)img + 8) = (int)e;
        d = (uint)(*(int*)((nint)a + 12));
        *(int*)((nint)a + 12) = *(int*)((nint)img + 12);
        *(int*)((nint)img + 12) = (int)d;
        c = (byte*)*(int*)((nint)a + 20);
        *(int*)((nint)a + 20) = *(int*)((nint)img + 20);
        *(int*)((nint)img + 20) = (int)c;
        b = *(byte*)((nint)a + 16) != 0;
        *(byte*)((nint)a + 16) = *(byte*)((nint)img + 16);
        *(bool*)((nint)img + 16) = b;
        return img;
    }
    /// <summary>
    /// Uses the same formula as GetPixelPointer; C and D below do too.
    /// </summary>
    internal static unsafe byte* GetPixelPointerB(cimg_library.zl* a, uint x, uint y, uint z, uint c) {
        return (byte*)(((*(int*)((nint)a + 8) * (int)c + (int)z) * *(int*)((nint)a + 4) + (int)y) * *(int*)a + *(int*)((nint)a + 20) + (int)x);
    }
    internal static unsafe byte* GetPixelPointerC(cimg_library.zl* a, uint x, uint y, uint z, uint c) {
        return (byte*)(((*(int*)((nint)a + 8) * (int)c + (int)z) * *(int*)((nint)a + 4) + (int)y) * *(int*)a + *(int*)((nint)a + 20) + (int)x);
    }
    internal static unsafe byte* GetPixelPointerD(cimg_library.zl* a, uint x, uint y, uint z, uint c) {
        return (byte*)(((*(int*)((nint)a + 8) * (int)c + (int)z) * *(int*)((nint)a + 4) + (int)y) * *(int*)a + *(int*)((nint)a + 20) + (int)x);
    }
    /// <summary>
    /// The Lanczos window with a = 2 computes sin(pi x) sin(pi x / 2) / ((pi x)(pi x / 2)). It is 1
    /// at x = 0 and 0 when x is -2 or less, or 2 or more. Example: x = 0.5 gives 0.7071 / 1.2337,
    /// about 0.573.
    /// </summary>
    internal static float LanczosKernel(float x) {
        if (!(x <= -2f) && !(x >= 2f)) {
            float a = (float)(x * 3.1415927410125732);
            float b;
            float c = a * 0.5f;
            // x = 0 is handled apart because the formula would divide 0 by 0 there. The limit at 0
            // is 1.
            if (x != 0f) {
                float d = (float)System.Math.Sin((double)a);
                b = (float)((double)(float)System.Math.Sin((double)c) * (double)d / ((double)c * (double)a));
            } else {
                b = (float)1d;
            }
            return b;
        }
        return 0f;
    }
    /// <summary>
    /// The same index as GetPixelPointer, times 4 because each float is 4 bytes. Example: index 21
    /// gives byte 84 from the data.
    /// </summary>
    internal static unsafe float* GetFloatPixelPointer(cimg_library.zm* a, uint x, uint y, uint z, uint c) {
        return (float*)((((*(int*)((nint)a + 8) * (int)c + (int)z) * *(int*)((nint)a + 4) + (int)y) * *(int*)a + (int)x) * 4 + *(int*)((nint)a + 20));
    }
    internal static unsafe cimg_library.zu* InitImageA(cimg_library.zu* a) {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return a;
    }
    internal static unsafe cimg_library.zv* InitImageB(cimg_library.zv* a) {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return a;
    }
    internal static unsafe cimg_library.zw* InitCharImage(cimg_library.zw* a) {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return a;
    }
    internal static unsafe void DestroyImageC(cimg_library.zx* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
    }
    /// <summary>
    /// Writes _Ch into _Count chars from index _Off, inline or on the heap depending on whether the
    /// capacity at 20 is 8 or more. The length is not changed and nothing checks the bounds. A
    /// count of 0 writes nothing.
    /// </summary>
    internal static unsafe void FillWideChars(std.wstring* a, uint _Off, uint _Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch) {
        char* b;
        uint c;
        char* d;
        if (_Count == 1u) {
            char* e;
            if (8u <= (uint)(*(int*)((nint)a + 20))) {
                e = (char*)*(int*)a;
            } else {
                e = (char*)a;
            }
            *(char*)((int)(_Off * 2u) + (nint)e) = _Ch;
        } else {
            if (8u <= (uint)(*(int*)((nint)a + 20))) {
                d = (char*)*(int*)a;
            } else {
                d = (char*)a;
            }
            c = _Count;
            // The offset is doubled because each char is 2 bytes. Example: _Off = 3 starts 6 bytes
            // in.
            b = (char*)((int)(_Off * 2u) + (nint)d);
            if (0u < _Count) {
                do {
                    *b = _Ch;
                    b = (char*)((nint)b + 2);
                    c = c - 1u;
                } while (c > 0u);
            }
        }
    }
    internal static unsafe byte* GetImageData(cimg_library.zl* a) {
        return (byte*)*(int*)((nint)a + 20);
    }
    /// <summary>
    /// Reads the same byte that the destroy and clear methods test before they free the buffer.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsImageShared(cimg_library.zl* a) {
        return *(byte*)((nint)a + 16) != 0;
    }
    /// <summary>
    /// Each loader here passes 0 as the second argument to its own routine and returns what that
    /// routine returns.
    /// </summary>
    internal static unsafe cimg_library.zl* LoadImageFormatA(cimg_library.zl* a, sbyte* filename) {
        return glj(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadImageFormatB(cimg_library.zl* a, sbyte* filename) {
        return glk(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadImageFormatC(cimg_library.zl* a, sbyte* filename) {
        return gll(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadImageFormatD(cimg_library.zl* a, sbyte* filename) {
        return hqc(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadImageFormatE(cimg_library.zl* a, sbyte* filename) {
        return hqd(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadImageFormatF(cimg_library.zl* a, sbyte* filename) {
        return gln(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadImageFormatG(cimg_library.zl* a, sbyte* filename) {
        return glo(a, 0, filename);
    }
    internal static unsafe cimg_library.zl* LoadVolumeImageA(cimg_library.zl* a, sbyte* filename, float* voxel_size) {
        return glp(a, 0, filename, voxel_size);
    }
    internal static unsafe cimg_library.zl* LoadVolumeImageB(cimg_library.zl* a, sbyte* filename, float* voxel_size) {
        return glq(a, 0, filename, voxel_size);
    }
    internal static unsafe cimg_library.zl* LoadImageFormatH(cimg_library.zl* a, sbyte* filename) {
        return glr(a, 0, filename);
    }
    internal static unsafe int GetFloatImageWidth(cimg_library.zm* a) {
        return *(int*)a;
    }
    internal static unsafe int GetFloatImageHeight(cimg_library.zm* a) {
        return *(int*)((nint)a + 4);
    }
    internal static unsafe int GetFloatImageDepth(cimg_library.zm* a) {
        return *(int*)((nint)a + 8);
    }
    internal static unsafe int GetFloatImageSpectrum(cimg_library.zm* a) {
        return *(int*)((nint)a + 12);
    }
    /// <summary>
    /// Frees an unshared buffer and zeroes every field, as ClearByteImage does.
    /// </summary>
    internal static unsafe cimg_library.zw* ClearCharImage(cimg_library.zw* a) {
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return a;
    }
    /// <summary>
    /// If neither image is shared, gly is called on a and img. Otherwise gjx is called on img with
    /// a's data pointer and dimensions. Then a's buffer is freed if unshared, and a is zeroed.
    /// </summary>
    internal static unsafe cimg_library.zw* MoveCharImageTo(cimg_library.zw* a, cimg_library.zw* img) {
        if (*(byte*)((nint)a + 16) == 0 && *(byte*)((nint)img + 16) == 0) {
            gly(a, img);
        } else {
            gjx(img, (sbyte*)*(int*)((nint)a + 20), (uint)(*(int*)a), (uint)(*(int*)((nint)a + 4)), (uint)(*(int*)((nint)a + 8)), (uint)(*(int*)((nint)a + 12)));
        }
        if (*(byte*)((nint)a + 16) == 0) {
            free(*(int*)((nint)a + 20));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = 0;
        *(sbyte*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        return img;
    }
    internal static unsafe sbyte* GetCharImageData(cimg_library.zw* a) {
        return (sbyte*)*(int*)((nint)a + 20);
    }
    internal static unsafe float* GetFloatPixelPointerB(cimg_library.zm* a, uint x, uint y, uint z, uint c) {
        return (float*)((((*(int*)((nint)a + 8) * (int)c + (int)z) * *(int*)((nint)a + 4) + (int)y) * *(int*)a + (int)x) * 4 + *(int*)((nint)a + 20));
    }
}
