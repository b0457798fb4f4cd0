/* STAND-IN for the scanner maker's native SDK (Lib/Linux/libOPOSScannerSDK.so) and for the
 * scanners behind it; not the maker's code. It has the exports ScannerSettingLinux binds and
 * simulates the attached scanners; ScannerSDK.targets builds it. Environment:
 *   SCANNER_SIM_DEVICES  attached scanners: entries "PORT,SERIAL[,FIRMWARE]" separated by ';',
 *                        e.g. "COM3,BR520012345678,V1.0441;COM4,00000098000123,V1.0452".
 *                        Unset: one scanner "COM3,BR520012345678,V1.0441". "" or "none": none.
 *                        A port given as a bare number gets "COM" put in front.
 *   SCANNER_SIM_CMDLOG   file to which each command that reaches a scanner through
 *                        CommandInteraction/PortCommandInteraction is appended: "PORT<TAB>TEXT".
 *   SCANNER_SIM_STEP_MS  pause between qzFirmwareUpdate progress steps (default 20 ms).
 *   SCANNER_SIM_JZ_FAIL  a status (-100..-106) HN3508_GetProcess reports once past 50 %.
 * Results: openScanner, QueryCommandSetting, getSerialPortDevice, getImage, the command senders
 * and the firmware calls give 0 on success; setters give ACK = 1; failures are negative.
 * Each setting is kept per scanner under its CommandItemType number (commanditemtype.h is
 * generated from the C# enum at build time); QueryCommandSetting answers with the stored value
 * as 1..4 big-endian bytes (setDecodeTimeOut/setMultiTimeOut keep ms/100).
 * Setting codes: getBarCodeCmd(type, data) answers two bytes, data[0] and then the code type
 * (type + data[0]) & 0x7F, kept to 7 bits so that a Code 128 or QR symbol carries it; so
 * settings whose types differ by less than 128 get different code types. getQRBarCodeCmd(data)
 * answers the same with type 0. */
#define _DEFAULT_SOURCE
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include "commanditemtype.h"

#define ACK 1
#define MAXDEV 8
typedef struct { char port[16], sn[32], ver[32]; unsigned v[CIT_COUNT]; } Dev;
static Dev dev[MAXDEV];
static int ndev, cur = -1, handle;
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t once = PTHREAD_ONCE_INIT;
#define LOCK pthread_mutex_lock(&mu)
#define UNLOCK pthread_mutex_unlock(&mu)

static const short defaults[][2] = { /* a scanner's settings when the process starts */
  {CIT__INTERF, 4}, {CIT__232BAD, 1}, {CIT__ORTSET, 30}, {CIT__RRDDUR, 10}, {CIT__SENLVL, 5},
  {CIT__MSFRAR, 1}, {CIT__CENTERAIM, 1}, {CIT__PWBENA, 1}, {CIT__GRBENA, 1}, {CIT__GRBVLL, 1},
  {CIT__FILLLIGHT, 1}, {CIT__AMLENA, 2}, {CIT__GRVENA, 1}, {CIT__HANGTIME, 60},
  {CIT__ALL1DC, 1}, {CIT__ALL2DC, 1}, {CIT__UPAENA, 1}, {CIT__UPACHK, 1}, {CIT__UPEENA, 1},
  {CIT__UPECHK, 1}, {CIT__E13ENA, 1}, {CIT__EA8ENA, 1}, {CIT__128ENA, 1}, {CIT__C39ENA, 1},
  {CIT__C93ENA, 1}, {CIT__GS1ENA, 1}, {CIT__CBAENA, 1}, {CIT__I25ENA, 1}, {CIT__RSSENA, 1},
  {CIT__PDFENA, 1}, {CIT__QRCENA, 1}, {CIT__DMCENA, 1}, {CIT__AZTENA, 1}, {CIT__HXENA, 1},
  {CIT__TSUENA, 1}, {CIT__CODESOUND, 1}};

static void add(char *e) {
  char *f[3] = {0}, *s;
  int n = 0;
  for (s = strtok_r(e, ",", &e); s && n < 3; s = strtok_r(NULL, ",", &e)) {
    while (isspace((unsigned char)*s)) s++;
    for (char *t = s + strlen(s); t > s && isspace((unsigned char)t[-1]);) *--t = 0;
    f[n++] = s;
  }
  if (n < 2 || !*f[0] || !*f[1] || ndev == MAXDEV) return;
  Dev *d = &dev[ndev++];
  snprintf(d->port, sizeof d->port, "%s%s", isdigit((unsigned char)*f[0]) ? "COM" : "", f[0]);
  snprintf(d->sn, sizeof d->sn, "%s", f[1]);
  snprintf(d->ver, sizeof d->ver, "%s", n > 2 && *f[2] ? f[2] : "V1.0441");
  for (size_t i = 0; i < sizeof defaults / sizeof *defaults; i++) d->v[defaults[i][0]] = defaults[i][1];
}
static void init(void) {
  const char *env = getenv("SCANNER_SIM_DEVICES");
  char *buf = strdup(env ? env : "COM3,BR520012345678,V1.0441"), *p = buf, *e;
  if (strcmp(buf, "none"))
    while ((e = strsep(&p, ";"))) add(e);
  free(buf);
}
/* the scanner on port p (n chars, "COM3" or "3"), or -1; call with the lock held */
static int find(const char *p, size_t n) {
  if (n >= 3 && !strncasecmp(p, "COM", 3)) p += 3, n -= 3;
  for (int i = 0; i < ndev; i++)
    if (n && strlen(dev[i].port + 3) == n && !strncasecmp(dev[i].port + 3, p, n)) return i;
  return -1;
}
static int find_desc(const char *d) { /* the scanner a "...,serialport=N,..." description names */
  const char *s = d ? strstr(d, "serialport=") : NULL;
  return s ? find(s + 11, strcspn(s + 11, ",")) : -1;
}

void *createScanner(void) { pthread_once(&once, init); return &handle; }
int destoryScanner(void *h) { (void)h; return 0; }
int openScanner(void *h, const char *desc) {
  (void)h; pthread_once(&once, init);
  LOCK; int i = find_desc(desc); if (i >= 0) cur = i; UNLOCK;
  return i >= 0 ? 0 : -1;
}
int closeScanner(void *h) { (void)h; LOCK; cur = -1; UNLOCK; return 0; }

int getSerialPortDevice(void *h, int cap, unsigned char *buf, int *len) {
  (void)h; pthread_once(&once, init);
  if (!buf || !len || cap < 0) return -1;
  int n = 0;
  LOCK;
  for (int i = 0; i < ndev && n < cap; i++) {
    int k = snprintf((char *)buf + n, cap - n, "%s,SN:%s,VER:%s||", dev[i].port, dev[i].sn, dev[i].ver);
    n = k < cap - n ? n + k : cap;
  }
  UNLOCK;
  *len = n;
  return 0;
}

/* ---- settings: each setter stores under its CommandItemType on the open scanner ---- */
static int put(int cit, unsigned v) {
  LOCK; int r = cur >= 0 ? (dev[cur].v[cit] = v, ACK) : -1; UNLOCK; return r;
}
static int put_mode(int on, unsigned mode) { /* _INTERF 6/7/8: HID storage, HID auto storage, GATT */
  LOCK; int r = -1;
  if (cur >= 0) { unsigned *v = &dev[cur].v[CIT__INTERF]; if (on) *v = mode; else if (*v == mode) *v = 4; r = ACK; }
  UNLOCK; return r;
}
int QueryCommandSetting(void *h, int type, int cap, unsigned char *buf, int *len) {
  (void)h;
  if (!buf || !len) return -1;
  *len = 0;
  LOCK; int r = -1;
  if (cur >= 0 && type >= 0 && type < CIT_COUNT && cap > 0) {
    unsigned v = dev[cur].v[type];
    int k = v > 0xFFFFFF ? 4 : v > 0xFFFF ? 3 : v > 0xFF ? 2 : 1;
    if (k > cap) k = cap;
    for (int i = 0; i < k; i++) buf[i] = (unsigned char)(v >> 8 * (k - 1 - i));
    *len = k; r = 0;
  }
  UNLOCK; return r;
}

#define S(fn, cit) int fn(void *h, int v) { (void)h; return put(CIT_##cit, (unsigned)v); }
S(setRS232BaudRate,_232BAD) S(setVirtualSerialChecksum,_232PAR) S(setBluetoothBaudRate,_BBAD)
S(setNationalKeyboardLayout,_KBWCTY) S(setControlCharacterOutput,_KBWFKM)
S(setOutputCharacterDelayTime,_KBWDLY) S(setToggleCaseFunction,_KBWCAS) S(setTriggerMode,_SCNMOD)
S(setReactionSensitivity,_SENLVL) S(setScanMulti,_NOMR) S(setMultiSensitivity,_MSFRAR)
S(setAimAtPrasing,_CENTERAIM) S(setScreenScanning,_SCREENSCAN) S(setBluetoothAutomSense,_BSSSWV)
S(setBuzzerVolume,_GRBVOL) S(setBuzzerTone,_GRBVLL) S(setLEDLevel,_FILLLIGHT)
S(setLEDColor,_FILLLIGHTCOLOR) S(setSighting,_AMLENA) S(setVibrator,_GRVENA)
S(setDeviceHangupTime,_HANGTIME) S(setReadAllBarcodes,_ALLENA)
S(setOneDimensionalInverseCode,_ALLINV) S(setBarcode,_ALL1DC) S(setQRcode,_ALL2DC)
S(setUPC_A,_UPAENA) S(setUPC_ACheckBit,_UPACHK) S(setUPC_ATowExtensionCodes,_UPAAD2)
S(setUPC_AFiveExtensionCodes,_UPAAD5) S(setUPC_A2_5DigitsRequired,_MHUPAAD2OF5)
S(setUPC_APreamble,_UPAPRE) S(setUPC_E,_UPEENA) S(setUPC_ECheckBit,_UPECHK)
S(setUPC_ETowExtensionCodes,_UPEAD2) S(setUPC_EFiveExtensionCodes,_UPEAD5)
S(setUPC_E2_5DigitsRequired,_MHUPEAD2OF5) S(setUPC_EPreamble,_UPEPRE)
S(setConvertUPC_ETo_A,_UPETOUPCA) S(setEAN_13,_E13ENA) S(setEAN_13TowExtensionCodes,_E13AD2)
S(setEAN_13FiveExtensionCodes,_E13AD5) S(setEAN_13DigitsRequired2_5,_MHE13AD2OF5)
S(setEAN_8,_EA8ENA) S(setEAN_8TowExtensionCodes,_EA8AD2) S(setEAN_8FiveExtensionCodes,_EA8AD5)
S(setEAN_8DigitsRequired2_5,_MHEA8AD2OF5) S(setConvertEAN_8ToEAN_13,_EA8EXP) S(setISBN,_ISBENA)
S(setISBNFormat,_ISBT10) S(setISSN,_ISSENA) S(setCode11,_C11ENA) S(setCode11CheckBit,_C11CHK)
S(setCode11TransmitCheckBit,_C11TCK) S(setCode128,_128ENA) S(setCode128FNC4,_128FNC4)
S(setCode128FNC1,_128FNC1) S(setCode39,_C39ENA) S(setCode39CheckBit,_C39CHK)
S(setCode39TransmitCheckBit,_C39PBT) S(setCode39FullASCIIConversion,_C39ASC)
S(setCode39ToCode32,_C39E32) S(setCode32Prefix,_C39S32) S(setCode93,_C93ENA)
S(setISBT128,_IBTENA) S(setGS1_128,_GS1ENA) S(setUCC_EANImitateGS1_128,_GS1UCCEAN)
S(setCodabar,_CBAENA) S(setCodabarCLSIEditing,_CBACLS) S(setCodabarNOTISEditing,_CBANOTIS)
S(setMSI,_MSIENA) S(setMSICheckBit,_MSICHK) S(setMSITransmitCheckBit,_MSITCK)
S(setMSICheckBitAlgorithm,_MSICDA) S(setInterleaved2Of5,_I25ENA)
S(setInterleaved2Of5CheckBit,_I25CHK) S(setInterleaved2Of5TransmitCheckBit,_I25TPB)
S(setMatrix2Of5,_M25ENA) S(setMatrix2Of5CheckBit,_M25CHK) S(setMatrix2Of5TransmitCheckBit,_M25TPB)
S(setIndustrial2Of5,_L25ENA) S(setStandard2Of5,_S25ENA) S(setGS1Databar,_RSSENA)
S(setGS1DataBarLimitedExpanded,_RSSE14) S(setConvertGS1DataBarToUPC_EAN,_RSSTAI)
S(setGS1Expandend,_RSSENE) S(setPDF417,_PDFENA) S(setMicroPDF417,_MPDENA) S(setQRCode,_QRCENA)
S(setQRCodeInverse,_QRCINV) S(setMicroQRCode,_QRCMCR) S(setMicroQRCodeInverse,_QRCMINV)
S(setDataMatrix,_DMCENA) S(setDataMatrixMirrorImages,_DMCDOU) S(setDataMatrixInverse,_DMCINV)
S(setAztecCode,_AZTENA) S(setAztecCodeInverse,_AZTINV) S(setHanXin,_HXENA)
S(setHanXinInverse,_HXINV) S(setMaxiCode,_MXCENA) S(setGMCode,_GMCENA) S(setOCRPassport,_PASENA)
S(setOCRPassportTranslate,_PASANA) S(setOCRPassportTranslateInverse,_PASANAINV)
S(setPriceField,_RPFENA) S(setMICR_E_13B,_RMEENA) S(setOCRISBN,_RISBNENA) S(setUSPostnet,_USPOSTNET)
S(setUSPlanet,_USPLANET) S(setUKPostal,_UKPOSTAL) S(setJapanPostal,_JAPANPOSTAL)
S(setAustraliaPost,_AUSTRALIAPOSTAL) S(setNetherlandsKIXCode,_NKCPOSTAL) S(setUSPS4CB,_USPSPOSTAL)
S(setUPUFICSPostal,_UPUPOSTAL) S(setChinaPost,_CHINAPOSTAL) S(setKoreanPost,_KOREANPOSTAL)
S(setCompositeCode,_RCPC) S(setITFCropBits,_ITFCB) S(setDMCodeHorizontalBarToEnter,_DMTOENTER)
S(setCodeGroupSignToBlank,_GTSC) S(setCodeGroupSignTo29F,_ST29F) S(setTowSignToTab,_TOTAB)
S(setBrazilianBarcodeRuleFill,_BBRF) S(setReadOnlyNumericBarcodes,_RODB)
S(setEAN_13_Trim_Last_Position,_EAN13CTLB) S(setEAN_8_Trim_Last_Position,_EAN8CTLB)
S(setControlCharacterVisibleOutput,_CCAOIVCF) S(setRemoveBarcodeZeroData,_RZDATBOTB)
S(setRemoveOrReduceSpaces,_RARSC) S(setSkipBarcodeHeadData,_NOCBSB)
S(setSkipBarcodeTailData,_SNOCAB) S(setInterceptUDIData,_IUDID) S(setUDIDataFormat,_UDIFO)
S(setInterceptAndOutputUDI,_UDICO) S(setUDIFullDataOutput,_UDIFDO) S(setCodeDataEndSuffix,_TSUENA)
S(setHostMode,_INTERF) S(setCodeSound,_CODESOUND)
int setDecodeTimeOut(void *h, int ms) { (void)h; return put(CIT__ORTSET, (unsigned)ms / 100); }
int setMultiTimeOut(void *h, int ms) { (void)h; return put(CIT__RRDDUR, (unsigned)ms / 100); }
int setBuzzerEnable(void *h, int v) { /* 0..3: power-on and good-read beeps, read by both */
  (void)h; int r = put(CIT__PWBENA, (unsigned)v); return r == ACK ? put(CIT__GRBENA, (unsigned)v) : r;
}
int setOCRPassportInverse(void *h, int v) {
  static const int t[] = {CIT__PASINV, CIT__PASANAINV, CIT__RPFINV, CIT__RMEINV, CIT__RISBNINV};
  int r = -1; (void)h;
  for (int i = 0; i < 5; i++) r = put(t[i], (unsigned)v);
  return r;
}
int setHIDStorageMode(void *h, int on) { (void)h; return put_mode(on, 6); }
int setHIDAutoStorageMode(void *h, int on) { (void)h; return put_mode(on, 7); }
int setGATTMode(void *h, int on) { (void)h; return put_mode(on, 8); }
int setReadUDI(void *h, int on) { /* no CommandItemType for it: accepted when a scanner is open */
  (void)h; (void)on; LOCK; int r = cur >= 0 ? ACK : -1; UNLOCK; return r;
}
int setHIDLeadingControlCharacterForm(void *h, int m, unsigned char d) { (void)h; return put(CIT__HIDLCCF, (unsigned)m << 8 | d); }
int setHIDPostControlCharacterForm(void *h, int m, unsigned char d) { (void)h; return put(CIT__HIDPLCCF, (unsigned)m << 8 | d); }
int setGetSpecifiedRangeBarcodeData(void *h, int a, int b) { (void)h; return put(CIT__GBDFASR, (unsigned)a << 8 | (b & 255)); }
int setAnyCharacterReplacement(void *h, unsigned char a, unsigned char b, unsigned char c, unsigned char d) {
  (void)h; return put(CIT__BDACS, (unsigned)a << 24 | b << 16 | c << 8 | d);
}
int setInsertCharacter(void *h, unsigned char c, int pos) { (void)h; return put(CIT__ICD, (unsigned)c << 8 | (pos & 255)); }
int setCodeDataPrefix(void *h, unsigned char a, unsigned char b) { (void)h; return put(CIT__CPRENA, (unsigned)a << 8 | b); }
int setCodeDataSuffix(void *h, unsigned char a, unsigned char b) { (void)h; return put(CIT__CSUENA, (unsigned)a << 8 | b); }

/* ---- setting barcodes: out[1] is the scanner family's barcode-command type byte ---- */
int getBarCodeCmd(int type, const unsigned char *data, int cap, unsigned char *out, int *n) {
  if (!data || !out || !n || cap < 2) return -1;
  out[0] = data[0]; out[1] = (unsigned char)((type + data[0]) & 0x7F); *n = 2;
  return 0;
}
int getQRBarCodeCmd(const unsigned char *data, int cap, unsigned char *out, int *n) { return getBarCodeCmd(0, data, cap, out, n); }

/* ---- raw commands ---- */
static int deliver(int i, const char *cmd) { /* call with the lock held */
  const char *f = getenv("SCANNER_SIM_CMDLOG");
  FILE *fp;
  if (i < 0 || !cmd) return -1;
  if (f && *f && (fp = fopen(f, "a"))) { fprintf(fp, "%s\t%s\n", dev[i].port, cmd); fclose(fp); }
  return 0;
}
int CommandInteraction(void *h, const char *cmd) { (void)h; LOCK; int r = deliver(cur, cmd); UNLOCK; return r; }
int PortCommandInteraction(void *h, const char *desc, const char *cmd) {
  (void)h; pthread_once(&once, init); LOCK; int r = deliver(find_desc(desc), cmd); UNLOCK; return r;
}

/* ---- image: a 640x480 8-bit grey BMP (308278 bytes) from the scanner on the port before ',' ---- */
static void le(unsigned char *p, unsigned v, int n) { while (n--) *p++ = (unsigned char)v, v >>= 8; }
int getImage(const char *des, int cap, unsigned char *b, int *len) {
  enum { W = 640, H = 480, OFF = 14 + 40 + 1024, SIZE = OFF + W * H };
  static unsigned frame;
  char sn[32];
  pthread_once(&once, init);
  if (!len) return -1;
  *len = 0;
  if (!b || !des || cap < SIZE) return -1;
  LOCK; int i = find(des, strcspn(des, ",")); if (i >= 0) strcpy(sn, dev[i].sn); UNLOCK;
  if (i < 0) return -1;
  unsigned f = __sync_fetch_and_add(&frame, 1), sl = (unsigned)strlen(sn);
  memset(b, 0, OFF);
  b[0] = 'B'; b[1] = 'M'; le(b + 2, SIZE, 4); le(b + 10, OFF, 4); le(b + 14, 40, 4);
  le(b + 18, W, 4); le(b + 22, H, 4); le(b + 26, 1, 2); le(b + 28, 8, 2); le(b + 34, W * H, 4);
  le(b + 46, 256, 4);
  for (int c = 0; c < 256; c++) memset(b + 54 + 4 * c, c, 3);
  for (int y = 0; y < H; y++)
    for (int x = 0; x < W; x++) { /* moving grey ramp with bars drawn from the serial's bits */
      unsigned m = (unsigned)(x - 96) / 4, px = (unsigned)(x + y + 6 * f) / 5 % 160 + 48;
      if (x >= 96 && x < W - 96 && y >= 160 && y < H - 160) px = sn[m / 8 % sl] >> m % 8 & 1 ? 250 : 10;
      b[OFF + y * W + x] = (unsigned char)px;
    }
  *len = SIZE;
  return 0;
}

/* ---- QZ firmware update: a worker thread walks the callbacks; j is the scanner's index:
 * EnableStart(0), LightOnOff(1); for each j FelIn(count,j), FesIn(serial digits,j),
 * UpdateTipInfo(0,j); then BurnProcess(p,j) for p = 0..100; then BurnOver(0,j) for each j, or
 * BurnError(p,j) after a stop; LightOnOff(0), EnableStart(1). ---- */
typedef void (*CbII)(int, int);
typedef void (*CbB)(int);
typedef void (*CbI)(int);
typedef struct {
  CbII BurnProcess, BurnError, BurnOver, UpdateTipInfo, MessageBox, UpdateDeviceInfo;
  CbB EnableStart, LightOnOff;
  CbII FesIn, FelIn, UpdateResultInfo, CleanResultInfo;
  CbI ShowErrCodeMsg;
} MyCallbacks;
static MyCallbacks qcb;
static volatile int qz_busy, qz_stop;
#define CALL(f, ...) do { if (qcb.f) qcb.f(__VA_ARGS__); } while (0)

static int sn_number(const char *s) { /* trailing digits (up to 9) of a serial, for FesIn */
  const char *e = s + strlen(s), *p = e;
  while (p > s && e - p < 9 && isdigit((unsigned char)p[-1])) p--;
  return atoi(p);
}
static void *qz_run(void *arg) {
  const char *ms = getenv("SCANNER_SIM_STEP_MS");
  int step = ms ? atoi(ms) : 20, n = ndev, p = 0;
  (void)arg;
  CALL(EnableStart, 0);
  if (n) CALL(LightOnOff, 1); /* the scanners have entered upgrade mode */
  for (int i = 0; i < n; i++) { /* the row for every scanner first: j is the scanner's index */
    CALL(FelIn, n, i);
    CALL(FesIn, sn_number(dev[i].sn), i);
    CALL(UpdateTipInfo, 0, i);
  }
  for (p = 0; n && p <= 100 && !qz_stop; p++) {
    for (int i = 0; i < n; i++) CALL(BurnProcess, p, i);
    if (step > 0) usleep((useconds_t)step * 1000);
  }
  for (int i = 0; i < n; i++) /* a stop during the burn fails it; BurnOver may itself call stop */
    if (p > 100) CALL(BurnOver, 0, i); else CALL(BurnError, p, i);
  CALL(LightOnOff, 0);
  CALL(EnableStart, 1);
  qz_busy = 0;
  return NULL;
}
int qzFirmwareUpdate(MyCallbacks *cb, const char *img, int reboot, int fullErase, int secondary, int eraseInfo, int eraseNum) {
  pthread_t t;
  (void)reboot; (void)fullErase; (void)secondary; (void)eraseInfo; (void)eraseNum;
  pthread_once(&once, init);
  if (!cb || !img || access(img, R_OK)) return -1;
  if (!__sync_bool_compare_and_swap(&qz_busy, 0, 1)) return -2;
  qcb = *cb; qz_stop = 0; /* the table is only valid during this call: keep a copy */
  if (pthread_create(&t, NULL, qz_run, NULL)) { qz_busy = 0; return -3; }
  pthread_detach(t);
  return 0;
}
int qzFirmwareUpdateStopThread(void) { qz_stop = 1; return 0; } /* never joins: callable from a callback */

/* ---- HN3508 (JZ) firmware update: progress advances 5 % per poll ---- */
static int jz_init, jz_progress, jz_handle;
int HN3508_SDKInit(const char *path) {
  pthread_once(&once, init);
  jz_init = path && !access(path, R_OK);
  return jz_init ? 0 : -100;
}
int HN3508_SDKUpdateFirmWare(void **h) {
  if (!h) return -101;
  if (!jz_init) return -104;
  *h = &jz_handle; jz_progress = 0;
  return 0;
}
int HN3508_GetProcess(void *h) {
  const char *fail = getenv("SCANNER_SIM_JZ_FAIL");
  if (h != &jz_handle) return -104;
  if (!ndev) return -105;
  if (jz_progress < 100) jz_progress += 5;
  return fail && *fail && jz_progress > 50 ? atoi(fail) : jz_progress;
}
int HN3508_SDKUnload(void *h) { if (h == &jz_handle) jz_init = jz_progress = 0; return 0; }
