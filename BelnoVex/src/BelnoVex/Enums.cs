/*
 * Declares the public enumerations of the BelnoVex namespace, which name drive interfaces, drive
 * capabilities, medium and session states, file-system and image options, track and write formats,
 * tagging sources and numeric error codes. The file holds no logic and no shared state. Every
 * member has an explicit value, so the order in which members are listed has no effect on their
 * numbers. FileAttributes, FileSystems, RawDataType and the low part of Capabilities are
 * single-bit sets meant to be combined with OR; the other enums are plain lists of distinct
 * values. None of them carries the Flags attribute, so ToString on a combined value that has no
 * member of its own returns the number.
 */
namespace BelnoVex {
    /// <summary>
    /// Because every member is numbered by hand, a new member added without a value takes the
    /// previous member's value plus one. Placed after WnAspi = 1, it would get 2 and collide with
    /// FrogAspi. Internal is 0, so default(ASPIInterface) is Internal.
    /// </summary>
    public enum ASPIInterface {
        Internal = 0,
        FrogAspi = 2,
        WnAspi = 1
    }
    /// <summary>
    /// SquarePixels is 0 and is therefore the default. Unknown is 4 rather than 0, so an
    /// uninitialized field reads as SquarePixels, not Unknown.
    /// </summary>
    public enum AspectRatio {
        Unknown = 4,
        Display221To2 = 3,
        Display16To9 = 2,
        Display4To3 = 1,
        SquarePixels = 0
    }
    /// <summary>
    /// Aac is 0, so an unset AudioFormat reads as Aac. The values run from 0 to 4 with no gaps.
    /// </summary>
    public enum AudioFormat {
        Wma = 4,
        Ogg = 3,
        Mp4 = 2,
        Mp3 = 1,
        Aac = 0
    }
    /// <summary>
    /// Variable is 0 and Constant is 1, so an unset BitrateType means Variable.
    /// </summary>
    public enum BitrateType {
        Constant = 1,
        Variable = 0
    }
    /// <summary>
    /// Values run from 0 to 5 without gaps, and the member Arrager is 0, which makes it the
    /// default.
    /// </summary>
    public enum CDTextContentItem {
        Message = 3,
        SongWriter = 5,
        Performer = 4,
        Title = 2,
        Composer = 1,
        Arrager = 0
    }
    /// <summary>
    /// Backed by long because the values exceed the 32-bit range. The members fall into two groups
    /// with different encodings, so a caller must know which group a value belongs to before
    /// testing it.
    /// </summary>
    public enum Capabilities : long {
        /// <summary>
        /// Upper group: these 32 members are not single bits. Each is 281470681743360 plus an index
        /// from 1 to 32. For example, AnalogAudioPlayback is that base plus 1 and PacketWrite is
        /// that base plus 32. Compare them with equality. A bitwise AND does not isolate them,
        /// because their low bits overlap the single-bit members below; AnalogAudioPlayback, for
        /// instance, has the bit for ReadCdR set.
        /// </summary>
        ChangerSideChangeCapable = 281470681743383L,
        ChangerSoftwareSlotSelection = 281470681743382L,
        SeparateChannelMute = 281470681743380L,
        SeparateVolumeLevels = 281470681743379L,
        PreventJumper = 281470681743377L,
        LockState = 281470681743376L,
        LockMedia = 281470681743375L,
        UPC_Read = 281470681743373L,
        ISRC_Read = 281470681743372L,
        R_W_SubChannelsRead = 281470681743369L,
        CDDA_StreamIsAccurate = 281470681743368L,
        CDDA_Commands = 281470681743367L,
        Mode2Form2Read = 281470681743366L,
        Mode2Form1Read = 281470681743365L,
        DigitalPort2 = 281470681743364L,
        DigitalPort1 = 281470681743363L,
        PacketWrite = 281470681743392L,
        DAO_96_Raw = 281470681743391L,
        DAO_96_Pack = 281470681743390L,
        DAO_16 = 281470681743389L,
        DAO_Raw = 281470681743388L,
        CD_Text_Write = 281470681743387L,
        CD_Text_Read = 281470681743386L,
        Method2AddressingFixedPackets = 281470681743385L,
        R_W_SubChannelsInLeadIn = 281470681743384L,
        ChangerDiscPresent = 281470681743381L,
        Eject = 281470681743378L,
        BarcodeRead = 281470681743374L,
        C2_Pointers = 281470681743371L,
        R_W_SubChannelsDeint = 281470681743370L,
        CompositeAudioAndVideo = 281470681743362L,
        AnalogAudioPlayback = 281470681743361L,
        /// <summary>
        /// Lower group: each member is a single power of two, from 1 (ReadCdR) up to
        /// 140737488355328 (LayerJumpRecording, bit 47). Several of them can therefore be held in
        /// one long and tested with AND. Not every bit in that range has a member: 65536,
        /// 4294967296 and 8589934592 are unnamed.
        /// </summary>
        LayerJumpRecording = 140737488355328L,
        WriteDvdRwDLPlus = 70368744177664L,
        WriteDvdRDLPlus = 35184372088832L,
        ReadDvdRwDLPlus = 17592186044416L,
        ReadDvdRDLPlus = 8796093022208L,
        Streaming = 4398046511104L,
        DefectManagement = 2199023255552L,
        CprmAuth = 1099511627776L,
        Multisession = 549755813888L,
        Smart = 274877906944L,
        UnderrunProtection = 137438953472L,
        WriteTest = 68719476736L,
        WriteCdRwCav = 34359738368L,
        WriteMountRainer = 17179869184L,
        WriteHdDvdRw = 2147483648L,
        WriteHdDvdR = 1073741824L,
        WriteBlurayRe = 536870912L,
        WriteBlurayR = 268435456L,
        WriteDvdMrDL = 134217728L,
        WriteDvdDL = 67108864L,
        WriteDvdRwPlus = 33554432L,
        WriteDvdRPlus = 16777216L,
        WriteDvdRam = 8388608L,
        WriteDvdRw = 4194304L,
        WriteDvdR = 2097152L,
        WriteCdRw = 1048576L,
        WriteCdR = 524288L,
        ReadCdRwCav = 262144L,
        ReadMountRainer = 131072L,
        ReadHdDvdRom = 32768L,
        ReadHdDvdRw = 16384L,
        ReadHdDvdR = 8192L,
        ReadBlurayRom = 4096L,
        ReadBlurayRe = 2048L,
        ReadBlurayR = 1024L,
        ReadDvdMrDL = 512L,
        ReadDvdDL = 256L,
        ReadDvdRwPlus = 128L,
        ReadDvdRPlus = 64L,
        ReadDvdRam = 32L,
        ReadDvdRw = 16L,
        ReadDvdR = 8L,
        ReadDvd = 4L,
        ReadCdRw = 2L,
        ReadCdR = 1L
    }
    /// <summary>
    /// Current and Write share the value -1, so a value of -1 cannot be identified as one rather
    /// than the other. A switch also cannot list both as case labels, because duplicate constant
    /// labels do not compile. Read is -2. No member is 0, so default(DeviceIndex) matches no name.
    /// </summary>
    public enum DeviceIndex {
        Current = -1,
        Read = -2,
        Write = -1
    }
    /// <summary>
    /// Values run from 1 to 7. There is no zero member, so default(DrmEvent) is 0 and matches none
    /// of the names.
    /// </summary>
    public enum DrmEvent {
        NeedIndividualization = 7,
        LicenseNotAcquired = 6,
        LicenseAcquired = 5,
        AcquisitionType = 4,
        CorruptedUrl = 3,
        TamperedUrl = 2,
        UntrustedUrl = 1
    }
    /// <summary>
    /// Codes are sparse and grouped in bands: 0 to 29, 101 to 181, 200 to 476, 500 to 508, 600 to
    /// 614, 630 to 681 and 700 to 702. SdkErrorNo = 0 is the default value. Some numbers inside the
    /// bands are unused, for example 14, 135, 423 and 406 to 409. Casting any integer to ErrorCode
    /// still succeeds, so Enum.IsDefined is the way to tell whether a received code has a member.
    /// </summary>
    public enum ErrorCode {
        SdkVerifyErrorFilesdifferent = 702,
        SdkVerifyErrorCdfileunreadable = 701,
        SdkVerifyErrorHddfileunreadable = 700,
        GuiResource50 = 681,
        GuiResource49 = 680,
        GuiResource48 = 679,
        GuiResource47 = 678,
        GuiError02 = 677,
        GuiError01 = 676,
        GuiResource46 = 675,
        GuiResource45 = 674,
        GuiResource44 = 673,
        GuiResource43 = 672,
        GuiResource42 = 671,
        GuiResource41 = 670,
        GuiResource40 = 669,
        GuiResource39 = 668,
        GuiResource38 = 667,
        GuiResource37 = 666,
        GuiResource36 = 665,
        GuiResource35 = 664,
        GuiResource34 = 663,
        GuiResource33 = 662,
        GuiResource32 = 661,
        GuiResource31 = 660,
        GuiResource30 = 659,
        GuiResource29 = 658,
        GuiResource28 = 657,
        GuiResource27 = 656,
        GuiResource26 = 655,
        GuiResource25 = 654,
        GuiResource24 = 653,
        GuiResource23 = 652,
        GuiResource22 = 651,
        GuiResource21 = 650,
        GuiResource20 = 649,
        GuiResource19 = 648,
        GuiResource18 = 647,
        GuiResource17 = 646,
        GuiResource16 = 645,
        GuiResource15 = 644,
        GuiResource14 = 643,
        GuiResource13 = 642,
        GuiResource12 = 641,
        GuiResource11 = 640,
        GuiResource10 = 639,
        GuiResource09 = 638,
        GuiResource08 = 637,
        GuiResource07 = 636,
        GuiResource06 = 635,
        GuiResource05 = 634,
        GuiResource04 = 633,
        GuiResource03 = 632,
        GuiResource02 = 631,
        GuiResource01 = 630,
        /// <summary>
        /// Name suffixes do not follow the values. SdkMessage08 is 607, there is no SdkMessage09,
        /// and SdkMessage16 is 614. Look members up by name, not by counting suffixes.
        /// </summary>
        SdkMessage16 = 614,
        SdkMessage15 = 613,
        SdkMessage14 = 612,
        SdkMessage13 = 611,
        SdkMessage12 = 610,
        SdkMessage11 = 609,
        SdkMessage10 = 608,
        SdkMessage08 = 607,
        SdkMessage07 = 606,
        SdkMessage06 = 605,
        SdkMessage05 = 604,
        SdkMessage04 = 603,
        SdkMessage03 = 602,
        SdkMessage02 = 601,
        SdkMessage01 = 600,
        SdkMessageImagecreatestart = 508,
        SdkMessageFormatDone = 507,
        SdkMessageFormat = 506,
        SdkMessageImport = 505,
        SdkMessageSimulate = 504,
        SdkMessageExtrFile = 503,
        SdkMessageEreasestart = 502,
        SdkMessageWritestart = 501,
        SdkMessageWait = 500,
        ScsiErrorDcss08 = 476,
        ScsiErrorDcss07 = 475,
        ScsiError119 = 474,
        ScsiError118 = 473,
        ScsiError117 = 472,
        ScsiError116 = 471,
        ScsiError115 = 470,
        ScsiError114 = 469,
        ScsiError113 = 468,
        ScsiErrorDisk36 = 467,
        ScsiError112 = 466,
        ScsiError111 = 465,
        ScsiError110 = 464,
        ScsiErrorAtt05 = 463,
        ScsiErrorAtt04 = 462,
        ScsiError109 = 461,
        ScsiError108 = 460,
        ScsiErrorDisk35 = 459,
        MultiError02 = 458,
        MultiError01 = 457,
        ScsiErrorDisk34 = 456,
        ScsiError106 = 455,
        ScsiErrorAlloc02 = 454,
        ScsiErrorAlloc01 = 453,
        ScsiError105 = 452,
        ScsiError104 = 451,
        ScsiError103 = 450,
        ScsiError102 = 449,
        ScsiError101 = 448,
        ScsiError100 = 447,
        ScsiErrorSession04 = 446,
        ScsiErrorSession03 = 445,
        ScsiErrorSession02 = 444,
        ScsiErrorSession01 = 443,
        ScsiErrorDcss06 = 442,
        ScsiErrorDcss05 = 441,
        ScsiErrorDcss04 = 440,
        ScsiErrorDcss03 = 439,
        ScsiErrorDcss02 = 438,
        ScsiErrorDcss01 = 437,
        ScsiError099 = 436,
        ScsiError098 = 435,
        ScsiError097 = 434,
        ScsiError096 = 433,
        ScsiError095 = 432,
        ScsiError094 = 431,
        ScsiError093 = 430,
        ScsiError092 = 429,
        ScsiError091 = 428,
        ScsiError090 = 427,
        ScsiError089 = 426,
        ScsiError088 = 425,
        ScsiErrorUnit23 = 424,
        ScsiError087 = 422,
        ScsiErrorLog04 = 421,
        ScsiErrorLog03 = 420,
        ScsiError086 = 419,
        ScsiErrorLog02 = 418,
        ScsiError085 = 417,
        ScsiError084 = 416,
        ScsiError083 = 415,
        ScsiError082 = 414,
        ScsiError081 = 413,
        ScsiError080 = 412,
        ScsiError079 = 411,
        ScsiError078 = 410,
        ScsiErrorCommand05 = 405,
        ScsiErrorUnit22 = 404,
        ScsiError077 = 403,
        ScsiErrorCommand04 = 402,
        ScsiError076 = 401,
        ScsiError075 = 400,
        ScsiError074 = 399,
        ScsiError073 = 398,
        ScsiError072 = 397,
        ScsiError071 = 396,
        ScsiError070 = 395,
        ScsiError069 = 394,
        ScsiError068 = 393,
        ScsiError067 = 392,
        ScsiError066 = 391,
        ScsiErrorDisk28 = 390,
        ScsiErrorDisk27 = 389,
        ScsiError065 = 388,
        ScsiError064 = 387,
        ScsiErrorVol04 = 386,
        ScsiErrorVol03 = 385,
        ScsiErrorVol02 = 384,
        ScsiErrorVol01 = 383,
        ScsiError063 = 382,
        ScsiError062 = 381,
        ScsiError061 = 380,
        ScsiError060 = 379,
        ScsiError059 = 378,
        ScsiError058 = 377,
        ScsiError057 = 376,
        ScsiError056 = 375,
        ScsiError055 = 374,
        ScsiError054 = 373,
        ScsiErrorUnit21 = 372,
        ScsiErrorUnit20 = 371,
        ScsiErrorUnit19 = 370,
        ScsiErrorUnit18 = 369,
        ScsiErrorUnit17 = 368,
        ScsiError053 = 367,
        ScsiErrorMech03 = 366,
        ScsiErrorDisk26 = 365,
        ScsiErrorDisk25 = 364,
        ScsiErrorDisk24 = 363,
        ScsiErrorDisk23 = 362,
        ScsiErrorDisk22 = 361,
        ScsiErrorDisk21 = 360,
        ScsiErrorDisk20 = 359,
        ScsiErrorDisk19 = 358,
        ScsiErrorDisk18 = 357,
        ScsiErrorDisk17 = 356,
        ScsiErrorDisk16 = 355,
        ScsiErrorDisk15 = 354,
        ScsiErrorDisk14 = 353,
        ScsiErrorParam09 = 352,
        ScsiErrorParam08 = 351,
        ScsiError052 = 350,
        ScsiError051 = 349,
        ScsiError050 = 348,
        ScsiError049 = 347,
        ScsiError048 = 346,
        ScsiError047 = 345,
        ScsiError046 = 344,
        ScsiErrorDisk13 = 343,
        ScsiErrorDisk12 = 342,
        ScsiErrorDisk11 = 341,
        ScsiErrorDisk10 = 340,
        ScsiErrorDisk09 = 339,
        ScsiErrorDisk08 = 338,
        ScsiErrorDisk07 = 337,
        ScsiErrorDisk06 = 336,
        ScsiErrorDisk05 = 335,
        ScsiErrorDisk04 = 334,
        ScsiErrorDisk03 = 333,
        ScsiErrorDisk02 = 332,
        ScsiErrorDisk01 = 331,
        ScsiErrorCommand03 = 330,
        ScsiError045 = 329,
        ScsiError044 = 328,
        ScsiError043 = 327,
        ScsiError042 = 326,
        ScsiErrorCommand02 = 325,
        ScsiError041 = 324,
        ScsiError040 = 323,
        ScsiError039 = 322,
        ScsiError038 = 321,
        ScsiErrorParam07 = 320,
        ScsiErrorParam06 = 319,
        ScsiErrorParam05 = 318,
        ScsiError037 = 317,
        ScsiError036 = 316,
        ScsiError035 = 315,
        ScsiError034 = 314,
        ScsiError033 = 313,
        ScsiError032 = 312,
        ScsiError031 = 311,
        ScsiError030 = 310,
        ScsiError029 = 309,
        ScsiErrorWrite11 = 308,
        ScsiErrorWrite10 = 307,
        ScsiErrorWrite09 = 306,
        ScsiErrorWrite08 = 305,
        ScsiErrorWrite07 = 303,
        ScsiErrorWrite06 = 302,
        ScsiErrorSegm04 = 301,
        ScsiError028 = 300,
        ScsiError027 = 299,
        ScsiErrorSegm03 = 298,
        ScsiErrorSegm02 = 297,
        ScsiErrorSegm01 = 296,
        ScsiError026 = 293,
        ScsiError025 = 292,
        ScsiErrorParam04 = 291,
        ScsiErrorParam03 = 290,
        ScsiErrorParam02 = 289,
        ScsiErrorParam01 = 288,
        ScsiErrorUnit16 = 287,
        ScsiErrorCdb02 = 286,
        ScsiErrorCdb01 = 285,
        ScsiError024 = 284,
        ScsiError023 = 283,
        ScsiError022 = 282,
        ScsiError021 = 281,
        ScsiError020 = 280,
        ScsiError019 = 279,
        ScsiError018 = 278,
        ScsiErrorRecover17 = 277,
        ScsiErrorRecover16 = 276,
        ScsiErrorRecover15 = 275,
        ScsiErrorRecover14 = 274,
        ScsiErrorRecover13 = 273,
        ScsiErrorRecover12 = 272,
        ScsiErrorRecover11 = 271,
        ScsiErrorRecover10 = 270,
        ScsiErrorRecover09 = 269,
        ScsiErrorRecover08 = 268,
        ScsiErrorRecover07 = 267,
        ScsiErrorRecover06 = 266,
        ScsiErrorRecover05 = 265,
        ScsiErrorRecover04 = 264,
        ScsiErrorRecover03 = 263,
        ScsiErrorRecover02 = 262,
        ScsiErrorRecover01 = 261,
        ScsiErrorMech02 = 260,
        ScsiErrorMech01 = 259,
        ScsiError017 = 258,
        ScsiError016 = 257,
        ScsiError015 = 256,
        ScsiError014 = 255,
        ScsiErrorDrive02 = 254,
        ScsiErrorDrive01 = 253,
        ScsiErrorDecom01 = 252,
        ScsiErrorCrc01 = 251,
        ScsiErrorCirc01 = 250,
        ScsiError013 = 249,
        ScsiError012 = 248,
        ScsiErrorRead02 = 247,
        ScsiErrorRead01 = 246,
        ScsiErrorTarget04 = 245,
        ScsiErrorTarget03 = 244,
        ScsiErrorTarget02 = 243,
        ScsiErrorTarget01 = 242,
        ScsiErrorExt02 = 241,
        ScsiErrorExt01 = 240,
        ScsiErrorWrite05 = 239,
        ScsiErrorWrite04 = 238,
        ScsiErrorWrite03 = 237,
        ScsiErrorWrite02 = 236,
        ScsiErrorWrite01 = 235,
        ScsiErrorAtt03 = 234,
        ScsiErrorAtt02 = 233,
        ScsiErrorAtt01 = 232,
        ScsiErrorLog01 = 231,
        ScsiError011 = 230,
        ScsiError010 = 229,
        ScsiError009 = 228,
        ScsiError008 = 227,
        ScsiError007 = 226,
        ScsiError006 = 225,
        ScsiErrorUnit14 = 224,
        ScsiErrorUnit13 = 223,
        ScsiErrorUnit12 = 222,
        ScsiErrorUnit11 = 221,
        ScsiError005 = 220,
        ScsiError004 = 219,
        ScsiErrorUnit10 = 218,
        ScsiErrorUnit09 = 217,
        ScsiErrorUnit08 = 216,
        ScsiErrorUnit07 = 215,
        ScsiErrorUnit06 = 214,
        ScsiErrorUnit05 = 213,
        ScsiErrorUnit04 = 212,
        ScsiErrorUnit03 = 211,
        ScsiErrorUnit02 = 210,
        ScsiErrorUnit01 = 209,
        ScsiError002 = 208,
        ScsiError001 = 207,
        ScsiErrorAudio05 = 206,
        ScsiErrorAudio04 = 205,
        ScsiErrorAudio03 = 204,
        ScsiErrorAudio02 = 203,
        ScsiErrorAudio01 = 202,
        ScsiError02 = 201,
        ScsiError01 = 200,
        SdkErrorNetTagsInternal = 181,
        SdkErrorNetTagsNoMatch = 180,
        SdkErrorNetTagsServer = 179,
        SdkErrorNetTagsConnect = 178,
        SdkErrorNetTagsDisk = 177,
        SdkErrorCdTextNotFound = 176,
        SdkErrorEnclibNotFound = 175,
        SdkErrorTooMuchIndexes = 174,
        SdkErrorInvalidIndex = 173,
        IleTooBigFile = 172,
        IleTooLongDirectoryNesting = 171,
        SdkErrorInvalidIsrc = 170,
        SdkErrorInvalidMcn = 169,
        SdkErrorInvalidDirIndex = 168,
        SdkErrorEncryptionConflict = 167,
        SdkErrorCompressionConflict = 166,
        SdkErrorIncompatibleFsType = 165,
        SdkErrorMp3libNotFound = 164,
        SdkErrorInvalidUdfVersion = 163,
        SdkErrorNotAllowedForThisUdfVersion = 162,
        SdkIntErrorFormat = 161,
        SdkCueErrorCommand01 = 160,
        SdkCueErrorFile = 159,
        SdkCueErrorField = 158,
        SdkCueErrorUeol = 157,
        SdkCueErrorSendingCue = 156,
        SdkIntError5 = 155,
        SdkIntError4 = 154,
        SdkIntError3 = 153,
        SdkIntError2 = 152,
        SdkIntError1 = 151,
        SdkErrorIsoimagenotfound = 150,
        SdkErrorImportsession = 149,
        SdkErrorErrinvalidfilename = 148,
        SdkErrorMaxfiles = 147,
        SdkErrorMaxdirs = 146,
        SdkErrorTooMuchData = 145,
        SdkErrorNextaddress = 144,
        SdkErrorNotsupported = 143,
        ScsiErrorWrite12 = 142,
        ScsiErrorAspi07 = 141,
        SdkErrorCreatefile = 140,
        SdkErrorFileinuse = 139,
        SdkErrorAborted = 138,
        SdkErrorIncorrectlength = 137,
        SdkErrorIllegallength = 136,
        SdkErrorFilemark = 134,
        SdkErrorReserved = 133,
        SdkErrorMiscompare = 132,
        SdkErrorVolumeoverflow = 131,
        SdkErrorAbortedcommand = 130,
        SdkErrorCopyaborted = 129,
        SdkErrorErasecheck = 128,
        SdkErrorDataprotect = 127,
        SdkErrorUnitattention = 126,
        SdkErrorHardwareerror = 124,
        ScsiErrorDisk33 = 123,
        SdkErrorNotready = 122,
        SdkErrorDatarecovererror = 121,
        ScsiErrorAspi10 = 120,
        ScsiErrorAspi09 = 119,
        ScsiErrorAspi08 = 118,
        SdkErrorCheckcondition = 117,
        SdkErrorUnexpectedbusfree = 116,
        SdkErrorDataoverrun = 115,
        SdkErrorSelectiontimeout = 114,
        ScsiError107 = 113,
        SdkErrorParityerr = 112,
        ScsiErrorAspi05 = 111,
        SdkErrorMessagereject = 110,
        SdkErrorSrbtimeout = 109,
        SdkErrorTimeout = 108,
        SdkErrorBuffertoobig = 107,
        ScsiErrorAspi04 = 106,
        SdkErrorBufferalignment = 105,
        SdkErrorInvalidsrb = 104,
        ScsiErrorAspi03 = 103,
        ScsiErrorAspi02 = 102,
        SdkErrorUnknown = 101,
        SdkErrorEmptyPassword = 29,
        SdkErrorInvalidSessionNumber = 28,
        SdkErrorBurnInProgress = 27,
        SdkErrorMoreSpaceNeeded = 26,
        SdkErrorUnknownTextid = 25,
        ScsiErrorDisk32 = 24,
        ScsiErrorDisk31 = 23,
        ScsiErrorDisk30 = 22,
        ScsiErrorDisk29 = 21,
        SdkErrorNotAllowedForThisBurner = 20,
        SdkErrorNotImplemented = 19,
        SdkErrorBinFileNotFound = 18,
        SdkErrorCorruptOrInvalidCueFile = 17,
        SdkErrorFileOpen = 16,
        SdkErrorInvalidFileFormat = 15,
        SdkCueErrorCommand06 = 13,
        SdkErrorFileExists = 12,
        SdkErrorPathExists = 11,
        SdkErrorInvalidFileName = 10,
        SdkErrorInvalidDestPath = 9,
        SdkErrorInvalidSrcPath = 8,
        SdkErrorInvalidPath = 7,
        ScsiErrorAspi06 = 6,
        ScsiErrorAspi01 = 5,
        SdkErrorGeneral = 4,
        SdkErrorBadRequest = 3,
        ScsiErrorParam10 = 2,
        SdkErrorNotAllowed = 1,
        SdkErrorNo = 0
    }
    /// <summary>
    /// Values run from 0 to 8 without gaps; CdRom is 0 and is the default.
    /// </summary>
    public enum ExtendedMediumType {
        HdDvd = 8,
        Bd = 7,
        Dvd = 6,
        CdMultisession = 5,
        CdEnhanced = 4,
        CdMixedMode = 3,
        CdAudio = 2,
        CdRomXA = 1,
        CdRom = 0
    }
    /// <summary>
    /// Single-bit values meant to be combined: ReadOnly 1, Hidden 2, System 4, Directory 16,
    /// Archive 32. For example, ReadOnly | Hidden is 3, which has no member of its own.
    /// </summary>
    public enum FileAttributes {
        Directory = 16,
        /// <summary>
        /// All is 63, the OR of every bit from 1 to 32. That includes 8, which no member names, so
        /// a test of (x &amp; All) == All also needs bit 8 set.
        /// </summary>
        All = 63,
        System = 4,
        Archive = 32,
        Hidden = 2,
        ReadOnly = 1
    }
    /// <summary>
    /// Bit values are Iso9660 1, Joliet 2, Udf 4, Bootable 8 and RockRidge 16, combined with OR;
    /// Iso9660 | Joliet, for example, is 3. Unknown is 0, the empty set, so (x &amp; Unknown) is
    /// always 0. Check for Unknown with equality instead.
    /// </summary>
    public enum FileSystems {
        Bootable = 8,
        Unknown = 0,
        RockRidge = 16,
        Udf = 4,
        Joliet = 2,
        Iso9660 = 1
    }
    /// <summary>
    /// Levels run from 1 to 4 with no zero member, so a default-initialized ISOLevel is 0 and names
    /// none of them.
    /// </summary>
    public enum ISOLevel {
        Romeo = 4,
        Level3 = 3,
        Level2 = 2,
        Level1 = 1
    }
    /// <summary>
    /// Iso is 1 and Bin is 2; no member is 0, so the default value names neither format.
    /// </summary>
    public enum ImageFormat {
        Bin = 2,
        Iso = 1
    }
    /// <summary>
    /// No member is 0, so default(ImageTask) names no task.
    /// </summary>
    public enum ImageTask {
        Verify = 2,
        /// <summary>
        /// CreateVerify is 3, which equals Create | Verify (1 | 2), so the values also work as a
        /// bit set. For example, (task &amp; Verify) != 0 holds for both Verify and CreateVerify.
        /// </summary>
        CreateVerify = 3,
        Create = 1
    }
    /// <summary>
    /// Levels rise from Info 0 to HighDebug 3, so a numeric comparison such as level &gt;=
    /// MediumDebug selects the two most detailed levels. Info is the default.
    /// </summary>
    public enum InfoLevel {
        HighDebug = 3,
        MediumDebug = 2,
        LowDebug = 1,
        Info = 0
    }
    /// <summary>
    /// EmptyDisk is 0 and is the default; values run from 0 to 3.
    /// </summary>
    public enum MediumStatus {
        Other = 3,
        CompleteDisk = 2,
        IncompleteDisk = 1,
        EmptyDisk = 0
    }
    /// <summary>
    /// Unknown is 0 and is the default. The other members run from 1 to 27 with no gaps, so casting
    /// any integer from 0 to 27 lands on a named member.
    /// </summary>
    public enum MediumType {
        Unknown = 0,
        HdDvdRwDL = 27,
        HdDvdRDL = 26,
        HdDvdRam = 25,
        HdDvdRom = 24,
        HdDvdRw = 23,
        HdDvdR = 22,
        BlurayRRrm = 21,
        BlurayRom = 20,
        BlurayRe = 19,
        BlurayR = 18,
        DvdMrDL = 17,
        DvdRwDLPlus = 16,
        DvdRDLPlus = 15,
        DdCdRw = 14,
        DdCdR = 13,
        DdCdRom = 12,
        DvdPlusR = 11,
        DvdPlusRw = 10,
        DvdRwSr = 9,
        DvdRw = 8,
        DvdRwRo = 7,
        DvdRam = 6,
        DvdR = 5,
        DvdRom = 4,
        CdRw = 3,
        CdR = 2,
        CdRom = 1
    }
    /// <summary>
    /// Values run from 0 to 10 without gaps, and Category is 0, which makes it the default.
    /// </summary>
    public enum NetworkTagsContentItem {
        Year = 10,
        Revision = 9,
        FrameOffset = 8,
        DiskLengrh = 7,
        ExtendedInfo = 6,
        Genre = 5,
        SubmittedVIA = 4,
        Title = 3,
        Artist = 2,
        DiskId = 1,
        Category = 0
    }
    /// <summary>
    /// Values run from 0 to 10 with no gaps, although they are listed out of order. Audio is 0 and
    /// is the default; Data is 2.
    /// </summary>
    public enum ProjectType {
        Data = 2,
        Raw = 10,
        MixedMode = 9,
        Bluray = 8,
        IsoUdf = 7,
        UdfDvd = 6,
        VideoDvd = 5,
        Svcd = 4,
        Vcd = 3,
        Cue = 1,
        Audio = 0
    }
    /// <summary>
    /// Single-bit parts combined with OR, from SyncHeader 1 up to SubchRW 64, with No = 0 as the
    /// empty set. For example, SyncHeader | Data | EdcEcc is 1 + 4 + 8 = 13.
    /// </summary>
    public enum RawDataType {
        Data = 4,
        SubchRW = 64,
        SubchPW = 32,
        SubchPQ = 16,
        EdcEcc = 8,
        SubHeaders = 2,
        SyncHeader = 1,
        No = 0
    }
    /// <summary>
    /// Values run from 0 to 4 without gaps; Audio is 0 and is the default.
    /// </summary>
    public enum RawTrackFormat {
        Mode2Form2 = 4,
        Mode2Form1 = 3,
        Mode2Formless = 2,
        Mode1 = 1,
        Audio = 0
    }
    /// <summary>
    /// Iso is 0 and is the default; Raw is 1 and RawSubchannel is 2.
    /// </summary>
    public enum ReadMode {
        RawSubchannel = 2,
        Raw = 1,
        Iso = 0
    }
    /// <summary>
    /// DontSavePath is 0, so an unset option means DontSavePath.
    /// </summary>
    public enum SavePathOption {
        ParentOnly = 2,
        WholePath = 1,
        DontSavePath = 0
    }
    /// <summary>
    /// Wave is 0 and is the default; values run from 0 to 3.
    /// </summary>
    public enum SaveTrackFileFormat {
        Mpeg = 3,
        Bin = 2,
        Iso = 1,
        Wave = 0
    }
    /// <summary>
    /// EmptySession is 0 and is the default; values run from 0 to 3.
    /// </summary>
    public enum SessionStatus {
        CompleteSession = 3,
        DamagedSession = 2,
        IncompleteSession = 1,
        EmptySession = 0
    }
    /// <summary>
    /// None is 0 and is the default. The other four members run from 1 to 4, and CdText_FreeDb and
    /// FreeDb_CdText are separate values.
    /// </summary>
    public enum TagChoiceType {
        FreeDb_CdText = 4,
        CdText_FreeDb = 3,
        FreeDb = 2,
        CdText = 1,
        None = 0
    }
    /// <summary>
    /// Audio is 0 and is the default; DataMode1 and DataMode2 are 1 and 2.
    /// </summary>
    public enum TrackFormat {
        DataMode2 = 2,
        DataMode1 = 1,
        Audio = 0
    }
    /// <summary>
    /// Physical is 0 and is the default; values run from 0 to 2.
    /// </summary>
    public enum UDFPartitionType {
        Sparable = 2,
        Virtual = 1,
        Physical = 0
    }
    /// <summary>
    /// Each value is the digits in the member's name read as hexadecimal: Udf150 is 0x150 = 336,
    /// and Udf201 is 0x201 = 513. Numeric order therefore follows version order, so a check such as
    /// v &gt;= Udf200 picks 2.00 and later. No member is 0.
    /// </summary>
    public enum UDFVersion {
        Udf260 = 608,
        Udf250 = 592,
        Udf201 = 513,
        Udf200 = 512,
        Udf150 = 336,
        Udf102 = 258
    }
    /// <summary>
    /// TrackAtOnce is 0 and is the default; DiskAtOnce is 1 and DiskAtOnce96 is 2.
    /// </summary>
    public enum WriteMethod {
        DiskAtOnce96 = 2,
        DiskAtOnce = 1,
        TrackAtOnce = 0
    }
}
