using System;
using System.Runtime.InteropServices;
using System.Collections.Specialized;

namespace LanveTor
{

/// <summary>
/// Holds the engine's file numbers, limits, mode flags, error codes, configuration tags and native
/// entry points in one static surface. These values cross the native boundary as plain ints, so
/// each must match what the engine expects.
/// </summary>
public class Powerflex
{

//	Status codes for PowerClassLib file statistics.

internal const int sysqueue  =   1;
/// <summary>
/// File numbers from here on name the engine's numbered data files, grouped by module. Each value
/// is the number passed as the file handle argument (pfopen) of the native calls.
/// </summary>
internal const int syscont   =   2;
internal const int sysnums   =   3;
internal const int syslogon  =   4;
internal const int sysparam  =   5;
internal const int sysprdrv  =   6;
internal const int sysprseq  =   7;
internal const int syscndrv  =   8;
internal const int syscnseq  =   9;
internal const int syscolor  =  10;
internal const int sysgraph  =  11;
internal const int sysmenus  =  12;
internal const int sysprogs  =  13;
internal const int sysrpdef  =  14;
internal const int sysprvmn  =  15;
internal const int sysmsglg  =  16;
internal const int sysvars   =  17;
internal const int sysrppar  =  18;
internal const int sysexchn  =  19;
internal const int sysdeflt  =  20;
internal const int sysexdes  =  21;
internal const int sysbud    =  22;
internal const int sysbrnch  =  23;
internal const int sysbank   =  24;
internal const int syscomnt  =  25;
internal const int systemp   =  26;
internal const int sysdisb   =  27;

/// <summary>
/// General ledger file numbers start here, with a few system files mixed into the range.
/// </summary>
internal const int glmaster  =  28;
internal const int glchart   =  29;
internal const int glpenhea  =  30;
internal const int glpendet  =  31;
internal const int sysdrill  =  32;
internal const int gltrans   =  33;
internal const int glhistrn  =  34;
internal const int glintdep  =  35;
internal const int grwdescs  =  36;
internal const int grwlines  =  37;
internal const int sysexper  =  38;
internal const int syspque   =  39;

internal const int cbperiod  =  40;
internal const int cbhistry  =  41;
internal const int cbdissec  =  42;
internal const int cbglint   =  43;

internal const int prscodes  =  44;

/// <summary>
/// Receivables file numbers, mixed with query, menu and error files.
/// </summary>
internal const int armaster  =  45;
internal const int ardeliv   =  46;
internal const int arsales   =  47;
internal const int query     =  48;
internal const int menu      =  49;
internal const int flexerrs  =  50;
internal const int ardissec  =  51;
internal const int arcrdmas  =  52;
internal const int arlogrec  =  53;
internal const int arcarier  =  54;
internal const int artags    =  55;
internal const int arstand   =  56;
internal const int arcoment  =  57;
internal const int ardebtag  =  58;
internal const int artrans   =  59;
internal const int arglint   =  60;
internal const int arpaymnt  =  61;
internal const int ardepsit  =  62;
internal const int ardetail  =  63;
internal const int ardebstk  =  64;
internal const int arhishea  =  65;
internal const int arhisdet  =  66;
internal const int arlbyhea  =  67;
internal const int arlbydet  =  68;
internal const int arlbymas  =  69;

internal const int prsdet    =  70;

/// <summary>
/// Payables file numbers.
/// </summary>
internal const int apmaster  =  71;
internal const int apdissec  =  72;
internal const int aptemp    =  73;
internal const int apcoment  =  74;
internal const int aptrans   =  75;
internal const int apglint   =  76;
internal const int apremitt  =  77;
internal const int apcheque  =  78;
internal const int apchqreg  =  79;
internal const int aphishea  =  80;
internal const int aphisdet  =  81;
internal const int appaymnt  =  82;

internal const int filetype  =  83;
internal const int etaxa     =  84;
internal const int etaxb     =  85;
internal const int saquick   =  86;
/// <summary>
/// Stock file numbers.
/// </summary>
internal const int samaster  =  87;
internal const int saprdgrp  =  88;
internal const int sabarcod  =  89;
internal const int saasshea  =  90;
internal const int saassdet  =  91;
internal const int safrtmtr  =  92;
internal const int saaltsup  =  93;
internal const int sacstchg  =  94;
internal const int sabatext  =  95;
internal const int sahisbud  =  96;
internal const int satrans   =  97;
internal const int sapriupd  =  98;
internal const int saexttmp  =  99;
internal const int sawhouse  = 100;
internal const int sawathea  = 101;
internal const int sawatdet  = 102;
internal const int sabatch   = 103;
internal const int salocmas  = 104;
internal const int sastkloc  = 105;
internal const int saextdet  = 106;
internal const int sadlysum  = 107;
internal const int sadepend  = 108;

/// <summary>
/// Sales order file numbers, followed by purchase order files from 117.
/// </summary>
internal const int soheader  = 109;
internal const int sodetail  = 110;
internal const int sobakord  = 111;
internal const int soquohea  = 112;
internal const int soquodet  = 113;
internal const int sohisqhd  = 114;
internal const int sohisqdt  = 115;
internal const int sawebcat  = 116;

internal const int poheader  = 117;
internal const int podetail  = 118;
internal const int pohistry  = 119;
internal const int potender  = 120;
internal const int posort    = 121;
internal const int potenhea  = 122;
internal const int potendet  = 123;
internal const int porecdep  = 124;

/// <summary>
/// Payroll and job costing file numbers are interleaved in this block.
/// </summary>
internal const int prpayhea  = 125;
internal const int prpyhsdt  = 126;
internal const int jcdissec  = 127;
internal const int jcdefdis  = 128;
internal const int jclcost   = 129;
internal const int jcheader  = 130;
internal const int jcjobch   = 131;
internal const int jcdetail  = 132;
internal const int jccoment  = 133;
internal const int prbnkdet  = 134;
internal const int jctsheet  = 135;
internal const int jchheadr  = 136;
internal const int jchjobch  = 137;
internal const int jchdtail  = 138;
internal const int jchcomnt  = 139;
internal const int arrescod  = 140;
internal const int arrecode  = 141;
internal const int arretemp  = 142;

/// <summary>
/// The numbering jumps from 142 to 144, so no name here maps to 143.
/// </summary>
internal const int prmaster  = 144;
internal const int prawards  = 145;
internal const int prcodes   = 146;
internal const int prtscale  = 147;
internal const int prcoment  = 148;
internal const int prtrans   = 149;
internal const int prhistry  = 150;
internal const int prpaydet  = 151;
internal const int prnztaxt  = 152;
internal const int prstdpay  = 153;

/// <summary>
/// Asset file numbers. 154 and 161 are not used by any name here.
/// </summary>
internal const int famaster  = 155;
internal const int fatypes   = 156;
internal const int favaltyp  = 157;
internal const int faassval  = 158;
internal const int fatrans   = 159;
internal const int faglint   = 160;

internal const int cdclient  = 162;
internal const int cdcoment  = 163;
internal const int cdcateg   = 164;
internal const int cdinter   = 165;
internal const int cdsubjec  = 166;
internal const int cdcalls   = 167;

/// <summary>
/// This value is the same as cdcalls (167), so the two names refer to the same file number and
/// cannot be told apart by number.
/// </summary>
internal const int pcproc    = 167;
internal const int pcdissec  = 169;
internal const int pcdefdis  = 170;
internal const int pcmchn    = 173;
internal const int pcmakhea  = 174;
internal const int pcpichea  = 175;
internal const int pcpicdet  = 176;
internal const int pchishea  = 177;
internal const int pchisdet  = 178;
internal const int pctrans   = 179;
internal const int pcglint   = 180;

internal const int poshhead  = 199;
internal const int poshdetl  = 200;
internal const int poprofil  = 201;

internal const int pclcost   = 205;
internal const int sysgstrp  = 206;
internal const int nrshift   = 209;
internal const int sacusstk  = 210;
internal const int sysistax  = 211;
internal const int systrate  = 212;
internal const int sysstate  = 213;
internal const int sysdttax  = 215;
internal const int smcatpro  = 216;
internal const int smcuslog  = 217;
internal const int smcuspro  = 218;
internal const int smwkshis  = 219;
internal const int smsales   = 220;
internal const int smdaytim  = 221;
internal const int smcurent  = 222;
internal const int smhistry  = 223;
internal const int smreahis  = 224;
internal const int smreason  = 225;
internal const int saprelod  = 226;
internal const int sasprupd  = 227;
internal const int sysdesc   = 228;
internal const int sysdisct  = 229;
internal const int arcomext  = 230;
internal const int sacntrct  = 231;
internal const int sarebdet  = 232;
internal const int saprices  = 233;
internal const int sapurreb  = 234;
internal const int sapurdet  = 235;
internal const int aptdmnth  = 236;
internal const int sysforms  = 237;

/// <summary>
/// Two error file numbers sit next to each other.
/// </summary>
internal const int pferror   = 240;
internal const int pferror1  = 241;

internal const int sastkcat  = 245;
internal const int sawebdsc  = 246;
internal const int saresdet  = 247;
internal const int saresell  = 248;
internal const int sarebate  = 249;

/// <summary>
/// Placed between the sales files and the higher file numbers; 250 sits below the packing base
/// MAXFIELD (255) used by the by-name helpers.
/// </summary>
internal const int zzzz      = 250;

internal const int ardsatmp  = 254;

/// <summary>
/// The highest file number declared here, equal to MAXFIELD. Packing it with the by-name helpers
/// still works, because the field number is added to 255 * 255 and division recovers 255.
/// </summary>
internal const int prsuptrn  = 255;

//    Predefined constants for MicroKernel Database Engine.

internal const int
    MAXINDEX              =  20,	/* Maximum allowable keys per file. */
    MAXSEGS               =  16,	/* Maximum allowable segments per key. */
    MAXMAININDEX          =  15,    /* Maximum main indexes per file. */
    MAXLEVEL              =  16,	/* Maximum index tree height.	*/
    MAXRECLEN             = 16384,	/* Maximum allowable record length. */
    MAXRECNO              = 134217727,		/* Maximum record number. */
    MAX3RECNO             = 16777215,       /* Based on 3 bytes of size. */

    MAXFIELD              = 255,            /* Maximum number of fields */
    SIZECHARTABLE         = 256,            /* Size of the character sequence table. */
    SIZECOLORTABLE        = 256,            /* Size of the color table */
    MAXCOMP32SIZE         = 8000,           /* Max byte size of object file chunk. */

    PCL_SIZEPATH          = 256,            /* Size of buffer for char path. */
    PCL_SIZEFILE          = 64,             /* Size of buffer for file name. */
    PCL_SIZEEXT           = 32;             /* Size of buffer for extension. */

//	Definitions of byte order flags

internal const int
    BO_NATIVE              = 0,
    BO_LOHI                = 1,
    BO_HILO                = 2,
    BO_PDP                 = 3;

//	Predefined constants for comparison

public const int EQ = 1, NE = 2, LT = 3, LE = 4, GT = 5, GE = 6;

//	Constants locate a key using the index number

public const int
    INDEX_RECNUM  =  0,
    INDEX_0       =  0,
    INDEX_1       =  1,
    INDEX_2       =  2,
    INDEX_3       =  3,
    INDEX_4       =  4,
    INDEX_5       =  5,
    INDEX_6       =  6,
    INDEX_7       =  7,
    INDEX_8       =  8,
    INDEX_9       =  9,
    INDEX_10      = 10,
    INDEX_11      = 11,
    INDEX_12      = 12,
    INDEX_13      = 13,
    INDEX_14      = 14,
    INDEX_15      = 15,
    INDEX_16      = 16,
    INDEX_17      = 17,
    INDEX_18      = 18,
    INDEX_19      = 19,
    INDEX_20      = 20;

//	ADDNEW operation types.

internal const int
    IND_ONLINE   =  0,
    IND_BATCH    =  1,
    IND_UNIQUE   =  2;

/// <summary>
/// The ORed masks share no bits: the two flags sit above bit 24 and the index bits fill the low 20
/// bits. So an index number can be combined with either flag and then masked out again.
/// </summary>
internal const int
    RI_USEBITMASK        = 0x04000000,
    RI_READINDEX         = 0x02000000,
    RI_INDEXBITS         = 0x000fffff;

//	XF_TRANSMODE values.

/* Record header incorporates bit flags, start of prefix on ReadRecord. */
internal const int PFXPLUS_TRANSMODE = 1;

/* No bits in record header but true BOF/EOF on index browse. */
internal const int NATIVE_TRANSMODE = 2;

//	Open mode

/* for indexed files allows physical access in index order */
internal const int INDEXONLY =     0x100;

//	Normalization flags

internal const int XF_DOWN = 1;
/// <summary>
/// XF_DOWN (1) and XF_UPPER (2) are separate bits, so both can be tested within one flags value.
/// </summary>
internal const int XF_UPPER = 2;

//	Standard field types.

internal const int
    TLOGICAL     =   1,
    TINTEGER     =   2,
    TDATE        =   3,
    TNUMBER      =   4,
    TREAL        =   5,
    TSTRING      =   6;

//	Extended field types.

internal const int
    ETSTRING     =  0,		/* String of chars is left unchanged.	*/
    ETNUMBER     =  1,
    ETDATE       =  2,
    ETOVERLAP    =  3,
    ETTEXT       =  5,
    ETBINARY     =  6,
    ETRECNUM     =  9,

//	Pascal types stored as Powerflex+ bytes.

    ETINTEGER    = 11,		/* Pascal integer value.		*/
    ETFLOAT      = 12,		/* Pascal float value.			*/
    ETDMY        = 13,		/* Pascal date in day month year format.*/
    ETDECIMAL    = 15,		/* Decimal number with explicit sign.	*/
    ETLOGICAL    = 17,		/* Logical as 0/1 rather than F/T.	*/
    ETZSTRING    = 18,		/* Length value plus ASCIIZ value.	*/
    ETSIZE       = 19;		/* 16 or 32 bit record length.		*/

//	PclGetField flags

internal const int
    DFG_REREAD   =    1,		/* reread record if the record buffer is empty */
    DFG_REUSE    =    2,		/* reuse record, DFG_REREAD must be set first  */
    DFG_SETFLAGS = 32768,		/* set finflag, fnullt, flntext fields of file flags */
    DFG_RECNUM   =     4,		/* index on RECORDNUMBER */
    DFG_CASEIND  =     8,		/* index on CASEINSENSITIVE (text converted to uppercase) */
    DFG_VARFILE  =    16,         /* Faster logic used with variable length records. */
    DFG_KEEP     =    32;         /* Allows error messages in file status. */

//	For compressed files.

internal const int
    FV_MARK_1               =   1,	/* Initial version.		*/
    FV_MARK_2               =   2,	/* Cursortype in header record.	*/
    FV_MARK_3               =   3,
    FV_MARK_4               =   4,
    FV_MARK_5               =   5,
    FV_MASK                 =  15,	/* Mask value in Cursortype.	*/
    FV_BS_MASK              = 768,	/* Machof Dec defines this.	*/
    FV_CR_MASK              = 62464,    /* < 768+16+32+64. Allow <CR>.0 EOF. */
    FV_RLE                  =  16,	/* Run-length Encoding.		*/
    FV_HUFFMAN              =  32,	/* Huffman Encoding.		*/
    FV_COMPTABIF	    =  64,	/* Compression phrase table in file to be uploaded */
    FV_MARK3_RLE	    =  19,
    FV_MARK3_HUFF	    =  51,
    FV_MARK3_HTIF	    = 115,
    FV_MARK4_COMP	    =  20;

//	PclOpen modes.

internal const
    int OMSEQUENTIAL    = 128,      /* For the VFS - supports virtual streaming. */
    OMREADONLY          = 256,
    OMEXCLUSIVE         = 512,
    OMACCELERATED       = 1024,
    OMLARGEFIND         = 2048,
    OMTEMPLATE          = 4096,
    OMNOTRACK           = 8192,
    OMBATCH             = 16384,
    OMFIELDNAMES        = 32768;

/// <summary>
/// Each combined mode is the sum of two distinct power-of-two flags: 32768 + 128 = 32896 and 32768
/// + 256 = 33024. Summing gives the same result as a bitwise OR here only because the bits do not
/// overlap.
/// </summary>
internal const int ETOMSEQUENTIAL = OMFIELDNAMES + OMSEQUENTIAL,
                   ETECHREADONLY  = OMFIELDNAMES + OMREADONLY;

//	PclSetMode values.

internal const int
    FMREREAD    =    1,          /* Reread the physical record. */
    FMLOCK      =    2,		/* Do not release the lock. */
    FMREHDR     =    4,		/* Rebuild header record on next operation */
    FMEDIT      =    8,		/* Data is being modified */
    FMDELETE    =   16,		/* The current record will be deleted. */
    FMFIND      =   32,		/* Key search in progress	*/
    FMCREATE    =   64,		/* Create new record by clearing data. */
    FMREWRITE   =  128,		/* Overwrite record with new data. This will */
                                /* delete and add if key fields are modified. */
    FMFDUPGRP   =  256,         /* Find duplicate grouping flag */
    FMJOIN      =  512,         /* Joined fields set flag */
    FMBUFFER    = 1024,         /* Restrict access to the current buffer. */
    FMACKDEL    = 2048,         /* Acknowledge deletes */
    FMLINKIDX   = 4096,  	/* Index on DATALINK versus DATA field. */
    FMLINKVLD   = 8192,		/* Check VLD structure. */
    FMDEFAULT   =   -1,         /* Use default status settings. */
    FMALL       =16127,
    FMDEFMU     =16127,		/* Set all flags for multi-user files. */
    FMDEFMUREAD =16036,         /* PclChange, PclLock read-only and/or partial access. */
    FMDEFSU     =16120;		/* Do not reset FMLOCK, FMFDUPGRP, FMJOIN, FMBUFFER.  */



/*	Error codes					*/

/* Internal errors */

internal const int
    ERNUL   =   0,
    ERDISKFULL = 1,
    ERINT  	=   3,
    ERSYS  	=   4,
    ERTOOMANY   =   7,
    ERVLDREAD   =   8,
    ERVLDWRITE  =   9,
    ERNOMEM     =  10,		/* Insufficient memory for operation.	*/
    ERCONFIG    =  18,          /* Config file not found or wrong format. */
    ERMUTIMO    =  19,		/* Multi-user file was not locked.	*/
    ERXREAD     =  20,
    ERXWRITE    =  21,
    ERXBAD      =  22,
    ERXFULL     =  23,
    ERXNOFIND   =  25,		/* Index found no matching data record	*/
    ERXDUP      =  28,          /* Key is not unique */
    ERNOSORT    =  40,		/* No sort structures allocated on PclSortInit. */
    ERFINDBOF   =  41,
    ERFINDEOF   =  42,
    ERCONDX     =  43,
    ERNOBTRV    =  47,		/* Cannot load the c-tree dll */
    ERNOLOCK    =  51,          /* PclGetField, attempt read record without locking. */
    ERCODEF     =  60,          /* Error compressing record due to faulty phrase strings. */
    ERINVDEF    =  61,          /* Invalid file definition. */
    ERCOTAG     =  62,          /* Invalid compression tag. */
    ERPFDEL     =  63,          /* Unexpected error deleting ASCIIZ file. */
    ERPFFIND    =  64,          /* Unexpected error finding ASCIIZ file. */
    ERPFCREA    =  65,          /* Unexpected error creating ASCIIZ file. */
    ERPFEDIT    =  66,          /* Unexpected error editing ASCIIZ file. */
    ERNODEL     =  71,		/* PclDelete called when DFG_NODELETE flag set. */
    ERNOTOPEN   =  72,          /* PclChange requires file to be open */
    ERELEOOR    =  73,		/* Invalid element number */
    ERCOFLCFG   =  74,          /* Need a disk flist entry for compress file. */
    ERCODAT     =  75,
    ERELEDIF    =  76,          /* Element is length 0 */
    ERFILEOOR   =  77,          /* PclChange - file number out of range */
    ERRECZERO   =  78,          /* PclChange - no file assigned to handle */
    ERNOTNDX    =  79,          /* PclAddKey - current position not from index access. */
    ERMISLICFIL =  80,          /* Phrase table file not found. */
    ERRECNOOR   =  81,          /* PclBuildKey - recno greater than 134217727 */
    ERNOSAVE    =  82,          /* FMEDIT set but no save data exists in memory. */
    ERELEOFF    =  84,		/* Substring starting position greater than field length. */
    ERCOVLD     =  85,          /* Conversion to VLD type unsupported. */
    ERINVEXPREG =  98,          /* Export registers not available in this release. */
    ERNOTIMP    =  99,          /* Client function no implemented in this vresion. */

/* Track log errors */

    ERTRKCODAT  = 1200,            /* Failed to access record in COLARRAY. */
    ERTRKREAD   = 1201,
    ERTRKWRITE  = 1202,
    ERTRKTOOLARGE = 1203,
    ERNOSQL      = 1130;        /* PclSql functions not available on this platform. */
                                /* Available only on v5.42g or higher, windl64.dll  */

/* ODBC errors			021397                           */

internal const int
    ERSQLCOTAB	= 1131,		/* COTABLE - connection table unsupported */
    ERSQLCHGSTR = 1132,		/* CHGSTR - comp string table unsupported */
    ERSQLCOPFX  = 1133,		/* COPFX - prefix chars not supported */
    ERSQLINVPFX = 1134,		/* INVPFX - prefixed data is invalid */

    ERSQLTRANS	= 1135,		/* TRANSACTIONS - have begun on this file. */

    ERSQLINVDEX = 1136,		/* Invalid index - must be a main index. */
    ERSQLREIND 	= 1137,		/* puts -> PclFlush, insert -> PclAdd */
    ERSQLDUPIND = 1138,		/* Indexes with dups or null keys */

    ERSQLALENV  = 1140,		/* allocenv failed 1140 */
    ERSQLALCON = 1141,		/* alloccon failed 1141 */
    ERSQLCONN 	= 1142,		/* connect failed 1142 */

    ERSQLALLOC 	= 1150,		/* allocstmt failed 1150 */
    ERSQLBIND 	= 1151,		/* bindcol failed 1151 */
    ERSQLFREE 	= 1152,		/* freestmt failed 1152 */
    ERSQLPREP 	= 1153,		/* preprare failed 1153 */
    ERSQLSETPAR = 1154,		/* setparam failed 1154 */
    ERSQLEXEC 	= 1155,		/* execute failed 1155 */
    ERSQLFETCH  = 1156,		/* fetch failed 1156 */
    ERSQLCOLUMNS = 1157,	/* SQLColumns failed 1157 */
    ERSQLGETCURS = 1158,	/* Get Stmt Cursor 1158 */
    ERSQLINVTRANS = 1160,	/* Invalid commit or rollback type. */

    ERSQLTRANSSTATE = 1161,	/* Unable to update non-transaction file. */
    ERSQLUINOTSUP = 1162,	/* Interface does not support ODBC 2.0 functions. */
    ERSQLTYPEINFO = 1163,	/* Type information unsupported or not available. */
    ERSQLTYPECONV = 1164,	/* SQLGetData failed to convert data value */
    ERSQLUPDABORT = 1166,	/* Exceeds maximum batch size in ODBC. */
    ERSQLTOOLARGE = 1167,	/* Row exceeds internal buffer size */
    ERSQLSTMTLOCK = 1168,	/* Unable to commit until all cursors are closed. */
    ERSQLDESCOL   = 1169,	/* Unable to aquire column type information */
    ERSQLTBLNOTOPEN = 1170,	/* File not open - prevents catalog access. */

    ERSQLDUNSUP   = 1171,	/* Function not supported for DBRECORD API. */
    ERSQLCHGCONN  = 1172;	/* Family.PFX locked for ODBC server access. */



//	Transaction state

internal const int BEgN = 5, AbOrT= 6, EnD = 7;

//	Audit log states.

internal const int
    	TRS_OFF   =     0,
    	TRS_ON    =     1;

//	PclReindex reindex options.

internal const int
		RDXL_NONE     = 0,
		RDXL_TEMPONLY = 1,
		RDXL_BATCH    = 2,
		RDXL_ALWAYS   = 3;

//	Callback message types.

internal const int
		CB_START     =   0,
		CB_INDEX     =   1,
		CB_DATA      =   2,
		CB_KEY       =   3,
		CB_DUPLICATE =   4,
		CB_STATS     =   5,
		CB_FINISH    =   6,
		CB_MERGEPN   =   7;

//	PfxFileStats access tags.

internal const int
		PCH_HIGHWATER          =    1,   // /* Highest byte offset in use. */
		PCH_DELETEDCHAIN       =    2,   // /* First free space recno. */
		PCH_RECORDCOUNT        =    3,   // /* Number of records in file. */
		PCH_MAXRECORD          =    4,   // /* Largest record number in use. */
		PCH_VERSION            =    5,   // /* Engine version - see FLINFO.BAS. */
		PCH_VERSION2           =    6,   // /* Limited to FV_MARK_3 */
		PCH_PROTECTION         =    7,   // /* Encryption flags - unsupported. */
		PCH_COMPRESSION        =    8,   // /* Minimum required phrase table version. */
		PCH_PAGESIZE           =    9,   // /* Size of a physical blocks. */
		PCH_PREVFILETYPE       =   10,   // /* File type before upgrade to compression. */
		PCH_BYTEORDER          =   11,   // /* Integers as HighLow or LowHigh. */
		PCH_BFLAGS             =   12,   // /* See below. */
		PCH_REUSE              =   13,   // /* Header record dirty on open */
		PCH_RECLEN             =   14,   // /* Record header size */
        PCH_REREAD             =   15,   // /* Reread header record on each operation. */

		PCH_PATHNAME           =  201,   // /* Qualified path to the physical file. */
		PCH_INTNAME            =  202,   // /* Internal filter modified filename. */

		PCH_FAMODE             =  301,   // /* Current PclOpen modes. */
		PCH_KEYNO              =  302,   // /* Current index in use. */

		PCH_REGNO              =  801,   // /* Hardkey number acquired. */
		PCH_RECRIGHTS          =  802,   // /* Positional record rights. */
		PCH_FILERIGHTS         =  803,   // /* Operating file rights. */
		PCH_RESERVED1          =  804,
		PCH_RESERVED2          =  805,
		PCH_RESERVED3          =  806,

		PCH_IDXRIGHTS          = 1000,   // /* Initial index number on active segment rights. */
		PCH_FLDRIGHTS          = 2000;   // /* Initial field number on active field rights. */

/// <summary>
/// AC_EXISTS is zero, so it cannot be detected by testing bits. The other three are separate bits
/// that can be ORed together, for example 2 | 4 = 6 to ask for read and write access at once.
/// </summary>
internal const int
		AC_EXISTS	       =    0,   /* Determine if the object exists. */
		AC_EXECUTE	       =    1,   /* Check execute permission. */
		AC_CANWRITE	       =    2,   /* Check if allowed write access. */
		AC_CANREAD	       =    4;   /* Check if allowed read access. */

/// <summary>
/// These are operation codes passed as the opcode argument of PclSetConstraint, not bit flags, so
/// they are not combined.
/// </summary>
internal const int
    	CONSTR_START	    	=   0,      /* Search state internalized. */
    	CONSTR_END	    	=    	1,  /* Restore the internalized search state. */
    	CONSTR_CLEAR	    	=   	2,  /* Clear search settings. */
    	CONSTR_ANDDATA      	=   	3;   /* Boolean AND field settings - calculate if it exists. */

//	Field clear types.

internal const int
		FCLR_LOWVAL      =  -1,   /* The value -1 referencing low-values */
		FCLR_DEFAULT     =   0,   /* The value  0 referencing the default character */
		FCLR_HIVAL        =  1;   /* The value  1 referencing high-values */

//	Config datatypes.

internal const int
    	CFT_NUL    	=    0,
    	CFT_LONGINT	=    1,
    	CFT_ASCIIZ 	=    2,
    	CFT_CHAR  		=    3;

// Configuration tags
internal const int
				CFG_PMWSAFE	      =   1,
				CFG_DATAPATH	      =   2,
				CFG_TEMPPATH	      =   3,
                CFG_COLSEQ            =   4,
				CFG_UPCOLSEQ          =   5,
				CFG_LOCKTOUT	      =   6,
				CFG_MAXMEM	      =   7,
				CFG_MULTIUSER	      =   9,
				CFG_MILESTONE	      =  10,
				CFG_FLISTPATH         =  11,
				CFG_COLORTAB         =  12,
				CFG_NUMHANDLES        =  13,
				CFG_NUMFILES          =  14,
				CFG_FLUSHMETHOD       =  15,
				CFG_BTRPATH           =  16,
				CFG_REINDEXLOCK       =  17,
				CFG_FLUSHUNLOCK       =  18,
				CFG_OEMMODE           =  19,
				CFG_SPEED             =  20,
				CFG_VERSION		  =  21,
				CFG_PERIOD            =  22,
				CFG_PRECISION         =  23,  // Number of significant digits in float
				CFG_BTREXT            =  24,  // Btrv file extension
				CFG_BTRDLL            =  25,  // Alternate Btrv13.dll
				CFG_TRACEFLAGS        =  26,
				CFG_DATEXT            =  27,
				CFG_VLDEXT            =  28,
				CFG_FINDLOCKMODE      =  29,
				CFG_TRANSMODE         =  30,
				CFG_INTNAMEMODE       =  31,
				CFG_GETEXTERRCODE     =  32,  // Get the Btrieve extended error code and clear it.
				CFG_GETEXTERRMSG      =  33,  // Get the extended error code message and clear it.
				CFG_TRACKINFOPATH     =  34,  // Qualified path and filename to the PFXTRACK.INF file
				CFG_TRACKLOGPATH      =  35,  // Qualified path and filename to the PFXTRACK.LOG file
				CFG_TRACKMODE         =  36,  // PFXTRACK.LOG mode bit flags
				CFG_TRACKDATEFMT      =  37,  // String format for PFXTRACK.LOG date
				CFG_LOCKREQUIRED	  =  38,  // Role true locking required
				CFG_CACHEBUFSIZE	  =  39,  // VFS cache buffers to allocate and minimum cache buffer size
				CFG_TRACESTRING       =  40,  // Trace string to include pattern string
				CFG_BATCHMODE		  =  41,  // Qualified path and filename to the Batch.Ini file
				CFG_FIELDLISTMODE	  =  42,  // Set when fields fulfilled from field list buffer
				CFG_OPENORDER		  =  43,   // Sets the OS open file policy
				CFG_AUDALERT	      =  44,     // Sets up the flush call
				CFG_FILECASEMODE	  =  45,   // Set to enable the PclQuerFileName function
				CFG_PATHCHAR		  =  46,   // Path separator char used to construct the path string
				CFG_PATHSEP		      =  47,   // Path separator string used to concatenate the path string components
				CFG_TRACEFLUSHLEVEL	  =  48,   // Trace flush level - latency trade off for throughput
				CFG_TRACEPATH         =  49,   // Trace file location
				CFG_VERSIONSTRING	  =  50,   // Version number formatted in a literal string buffer
				CFG_BTRSEGMERGE		  =  52,   // Allow Btrieve to merge zero length segments
                CFG_FLUSHOPEN	      =  53,   // Apply the flush policy to open files
				CFG_SQLCONNECT		  =  100,  // Generic ODBC connection string - see PCL documentation
				CFG_SQLPASSWORD		  =  101,  // Generic ODBC password - see PCL documentation
				CFG_SQLUSERID		  =  102,  // Generic ODBC userid - see PCL documentation
                CFG_SCHEMANAME        =  103,  // Alternative schema name or qualifier
				CFG_SQLMAXCLIENTCURSORS = 104, // Operating parameter
				CFG_SQLBATCHCOMMIT	    = 105, // Operating parameter
				CFG_SQLCOLUMNCHARS	    = 106, // Operating parameter
				CFG_SQLCREATENOTNULL    = 107, // Operating parameter
				CFG_SQLCREATETAIL	    = 108, // Operating parameter
				CFG_SQLFETCHROWS	    = 109, // Operating parameter
				CFG_SQLISOLATIONLEVEL   = 110, // Operating parameter
				CFG_SQLMAXQUERY	    	= 111, // Operating parameter
				CFG_SQLMAXROWSIZE	    = 112, // Operating parameter
				CFG_SQLMAXSTMTHANDLES   = 113, // Operating parameter
				CFG_SQLODBCKEYWORDS	    = 114, // Operating parameter
				CFG_SQLRECNUMCACHE	    = 115, // Operating parameter
				CFG_SQLREINDEXCOMMIT    = 116, // Operating parameter
				CFG_SQLSYSNAMEROOT	    = 117, // Operating parameter
				CFG_SQLQUERYTIMEOUT	    = 118; // Operating parameter

// ***********************************************************************

//   PclFileDef file definition.

// ***********************************************************************

    [DllImport("pfxlibns.dll")]
    public static extern int PclAdd                  (int pfopen);
    /// <summary>
    /// Every entry point below binds by name to pfxlibns.dll using the default calling convention
    /// and marshalling. Int handles and byte[] buffers are passed as is, so text arguments must be
    /// supplied as encoded byte arrays, with any terminator the engine expects.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclAllocFile            (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclCalcOffset           (int pfopen, int rno, int offset);
    [DllImport("pfxlibns.dll")]
    public static extern int PclChange               (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclCheckConfig          (int cfgtype, int typ, int length);
    [DllImport("pfxlibns.dll")]
    public static extern int PclClear                (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclClose                (int pfopen);
    /// <summary>
    /// The compression table is passed as ref byte[], so the engine receives a pointer to the array
    /// reference rather than to the bytes themselves; callers must match how the engine reads this
    /// argument.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclCreateFile           (byte[] datname, int filver, int nfield, int reclen, ref byte[] comptable);
    [DllImport("pfxlibns.dll")]
    public static extern int PclDelete               (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern void PclEncrypt             (byte[] source, byte[] key, byte[] dest);
    [DllImport("pfxlibns.dll")]
    public static extern void PclExit                ();
    [DllImport("pfxlibns.dll")]
    public static extern int PclFieldDef             (int pfopen, int eno, ref int typ, ref int length, ref int pos, ref int dpl, ref int idx, ref int rfil, ref int rele);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFieldSet            (int pfopen, int eno, int typ, int length, int pos, int dpl, int idx, int rfil, int rele);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFileDef              (int pfopen, ref int filver, ref int cursiz, ref int maxsiz, ref int nfld, ref int reclen, ref int flags, ref int comptable);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFileSet              (int pfopen, int size, int nfld, int flags);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFind                 (int pfopen, int search, int key);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFlush                (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFreeFile             (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFreeHandle           ();
    /// <summary>
    /// Declared with ref byte[], unlike PclGetConfigStr, which takes a plain byte[] buffer for the
    /// engine to fill.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetConfig            (int cfgtype, ref byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetConfigStr         (int cfgtype, byte[] dat);
    /// <summary>
    /// The engine writes the field's value into dat, so the buffer must be at least as large as the
    /// field. PclGetFieldLen reports that length.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetField             (int pfopen, int eno, byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetFieldLen          (int pfopen, int eno, ref int length);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetFieldName         (int pfopen, int eno, byte[] fldname);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetFieldRaw          (int pfopen, int fld, int offset, int length, byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetFileHandle        (int pfopen);
    /// <summary>
    /// Takes ref byte[], so the same marshalling note as PclGetConfig applies.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetInfo              (int pfopen, int item, ref byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetMode              (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetRecPtr            (int pfopen);
    /// <summary>
    /// The segment and flag arguments are single ref ints. Only the first element can be passed
    /// this way unless the caller pins an array and passes its first element by reference.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclIndexDef             (int pfopen, int kno, ref int bat, ref int nseg, ref int arrsegs, ref int arrflags);
    [DllImport("pfxlibns.dll")]
    public static extern int PclIndexSet            (int pfopen, int kno, int bat, int updat, int nseg, ref int arrsegs, ref int arrflags);
    [DllImport("pfxlibns.dll")]
    public static extern void PclInit                ();
    /// <summary>
    /// The default bool marshalling maps the native return value as a 4-byte value, where zero
    /// means false.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern bool PclIsChanged           (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern bool PclIsFound             (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern bool PclIsOpen              (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclLock                 (int pfopen);
    /// <summary>
    /// The file name goes in as a byte array. The key argument carries the open mode, built from
    /// the OM values above.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclOpen                 (int pfopen, byte[] nam, int key);
    [DllImport("pfxlibns.dll")]
    public static extern int PclOpenPseudo           (int pfopen, int reclen, int flags);
    [DllImport("pfxlibns.dll")]
    public static extern int PclPathAccess           (byte[] filname, int mode, byte[] fullpath);
    [DllImport("pfxlibns.dll")]
    public static extern void PclPathPack            (byte[] dirnam, byte[] file, byte[] ext, byte[] path);
    [DllImport("pfxlibns.dll")]
    public static extern int PclPathUnpack           (byte[] path, byte[] dirnam, byte[] file, byte[] ext);
    [DllImport("pfxlibns.dll")]
    public static extern int PclPurge                (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclPtrGetField          (int pfopen, int recbuf, int eno, byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclPutField             (int pfopen, int eno, byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclPutFieldRaw          (int pfopen, int fld, int offset, int length, byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclReadIni              (byte[] configname, byte[] section);
    [DllImport("pfxlibns.dll")]
    public static extern int PclRelate               (int pfopen, int eno, int fromfdh, int froneno, byte[] mastfdh);
    [DllImport("pfxlibns.dll")]
    public static extern int PclRegister             (byte[] regnam, byte[] regcode);
    [DllImport("pfxlibns.dll")]
    public static extern int PclReread               (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclReindex              (int pfopen, int mask, int callback);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetActive            (int pfopen, int flags);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetChanged           (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetConfig            (int cfgtype, byte[] dat);
    /// <summary>
    /// The field list is passed as a single ref int, with the same single-element limit as
    /// PclIndexDef.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetFieldList         (int pfopen, int nfld, ref int arrsegs);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetFieldName         (int pfopen, int eno, byte[] fldname);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetFound             (int pfopen);
    /// <summary>
    /// Takes ref byte[], like PclGetInfo.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetInfo              (int pfopen, int item, ref byte[] dataval);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetMode              (int pfopen, int mode);
    [DllImport("pfxlibns.dll")]
    public static extern void PclSetSize              (int pfopen, int size, int flags);
    [DllImport("pfxlibns.dll")]
    public static extern void PclSetTransState        (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSortAddKey           (int pfopen, int kno);
    /// <summary>
    /// The callback is passed as an int, not as a delegate, so no managed callback can be supplied
    /// through this signature.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclSortBuild            (int pfopen, int kno, int callback);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSortExit             (int pfopen, int kno);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSortInit             (int pfopen, int kno, int maxmem);
    [DllImport("pfxlibns.dll")]
    public static extern int PclTruncate             (int pfopen, int pos);
    [DllImport("pfxlibns.dll")]
    public static extern int PclUnlock               (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSetConstraint        (int pfopen, int opcode, int eno, int relop, byte[] dat);
    [DllImport("pfxlibns.dll")]
    public static extern int PclBuildKey             (int pfopen, int kno, ref int klen, byte[] kdata);
    [DllImport("pfxlibns.dll")]
    public static extern int PclFieldClear           (int pfopen, int eno, int sw);
    [DllImport("pfxlibns.dll")]
    public static extern int PclGetExtErr            ();
    /// <summary>
    /// The data buffer and position block are plain ints rather than pointers, so on a 64-bit
    /// process they cannot carry an address.
    /// </summary>
    [DllImport("pfxlibns.dll")]
    public static extern int PclBtrieve              (int pfopen, int opcode, int posblk, int databuff, ref int datalen, byte[]  keybuff, int keylen, int keynum);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSqlExec              (byte[] buff);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSqlOpen              (int pfopen, byte[] buff);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSqlFetch             (int pfopen);
    [DllImport("pfxlibns.dll")]
    public static extern int PclSqlClose             (int pfopen);

// Overloaded functions

	public static int PclGetFieldByName (string fieldToGet, NameValueCollection fieldlist, byte[] dat)
	{
		// The stored value packs a file number and a field number as fileNumber * MAXFIELD +
		// fieldNumber, so division by 255 recovers the file number. For example 7145 splits into
		// file 28 and field 5, since 28 * 255 = 7140. The same packing must be used wherever the
		// collection is filled, or the wrong file and field are read.
		int fno = (Convert.ToInt32 (fieldlist.Get (fieldToGet))) / MAXFIELD;
		// The remainder gives the field number, so field numbers must stay below 255 for the
		// packing to round-trip; a field numbered 255 or above would spill into the next file
		// number. If the name is absent, Get returns null and Convert.ToInt32 turns it into 0,
		// which gives file 0 and field 0 rather than an exception. A value that is not numeric
		// throws FormatException here.
		int eno = (Convert.ToInt32 (fieldlist.Get (fieldToGet))) % MAXFIELD;
		// The caller's buffer is passed straight to the engine, which fills it in place, so it
		// must be large enough for the field's data. The engine's status code is returned
		// unchanged.
		return PclGetField (fno, eno, dat);
   }

	/// <summary>
	/// Writes a field found by name, using the same packed file and field encoding as
	/// PclGetFieldByName. The parameter name is shared with the read helper, but here it names the
	/// field being written.
	/// </summary>
	public static int PclPutFieldByName (string fieldToGet, NameValueCollection fieldlist, byte[] dat)
	{
		// Same split as in the read helper: 7145 gives file 28. A missing name maps to 0 through
		// Convert.ToInt32(null), so the write would go to file 0 rather than failing.
		int fno = (Convert.ToInt32 (fieldlist.Get (fieldToGet))) / MAXFIELD;
		// The field number is the remainder after dividing by 255. For 7145 that is 5.
		int eno = (Convert.ToInt32 (fieldlist.Get (fieldToGet))) % MAXFIELD;
		// Bytes from the caller's buffer are handed to the engine as the new field value, and its
		// status code is returned unchanged.
		return PclPutField (fno, eno, dat);
	}
}
}
