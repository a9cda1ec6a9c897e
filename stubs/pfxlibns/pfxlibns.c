/*
 * Plain stand-in for pfxlibns.dll, the host's native data file engine that 008's Powerflex class
 * calls (file mode, chosen when pfx.ini has no [ConnectInfo] sSQLUserID). The engine is not
 * rebuilt: this library only carries the entry points 008 calls, so that its file-mode code runs
 * and reaches its own error handling. It serves no files:
 *   PclRegister refuses the runtime registration (98, "Invalid or Expired Registration"),
 *   PclOpen finds no data file (75, "Cannot Open .DAT File"),
 *   every call on a file reports it is not open (72, "File Not Open") and fills in nothing,
 *   PclIsOpen is false, PclAllocFile hands back the file number it is given.
 * Mono loads it for DllImport("pfxlibns.dll") as libpfxlibns.so from the assembly's folder.
 * Built by pfxlibns.targets with gcc.
 */

#define ERNOTOPEN   72
#define ERCODAT     75
#define ERINVEXPREG 98

int PclRegister(const char *regnam, const char *regcode) { (void)regnam; (void)regcode; return ERINVEXPREG; }
int PclSetConfig(int cfgtype, const char *dat) { (void)cfgtype; (void)dat; return 0; }
int PclAllocFile(int pfopen) { return pfopen; }
int PclIsOpen(int pfopen) { (void)pfopen; return 0; }
int PclOpen(int pfopen, const char *nam, int key) { (void)pfopen; (void)nam; (void)key; return ERCODAT; }
int PclGetMode(int pfopen) { (void)pfopen; return 0; }
void PclExit(void) { }

int PclSetMode(int pfopen, int mode) { (void)pfopen; (void)mode; return ERNOTOPEN; }
int PclClose(int pfopen) { (void)pfopen; return ERNOTOPEN; }
int PclClear(int pfopen) { (void)pfopen; return ERNOTOPEN; }
int PclFind(int pfopen, int search, int key) { (void)pfopen; (void)search; (void)key; return ERNOTOPEN; }
int PclAdd(int pfopen) { (void)pfopen; return ERNOTOPEN; }
int PclChange(int pfopen) { (void)pfopen; return ERNOTOPEN; }
int PclDelete(int pfopen) { (void)pfopen; return ERNOTOPEN; }
int PclLock(int pfopen) { (void)pfopen; return ERNOTOPEN; }
int PclUnlock(int pfopen) { (void)pfopen; return ERNOTOPEN; }
int PclGetField(int pfopen, int eno, char *dat) { (void)pfopen; (void)eno; (void)dat; return ERNOTOPEN; }
int PclPutField(int pfopen, int eno, const char *dat) { (void)pfopen; (void)eno; (void)dat; return ERNOTOPEN; }
int PclGetFieldName(int pfopen, int eno, char *fldname) { (void)pfopen; (void)eno; (void)fldname; return ERNOTOPEN; }

int PclFileDef(int pfopen, int *filver, int *cursiz, int *maxsiz, int *nfld, int *reclen, int *flags,
               int *comptable)
{
    (void)pfopen; (void)filver; (void)cursiz; (void)maxsiz; (void)nfld; (void)reclen; (void)flags;
    (void)comptable;
    return ERNOTOPEN;
}

int PclFieldDef(int pfopen, int eno, int *typ, int *length, int *pos, int *dpl, int *idx, int *rfil,
                int *rele)
{
    (void)pfopen; (void)eno; (void)typ; (void)length; (void)pos; (void)dpl; (void)idx; (void)rfil;
    (void)rele;
    return ERNOTOPEN;
}
