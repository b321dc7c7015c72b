/*
 * Stand-in for clallserial.dll, the Camera Link serial API library (clSerialInit, clSerialWrite,
 * clSerialRead, ...), with a simulated camera behind its single port. Built by
 * Directory.Build.targets into libclallserial.so beside each program and the tests; mono loads it
 * for [DllImport("clallserial.dll")] in SerialFunctions/src/CameraLinkSerial.cs.
 *
 * The camera speaks the framed protocol of strings.cs: "{" r|w, target (2 hex), index (2 hex),
 * data (4 hex), checksum (2 hex) "}", checksum = 0x100 - (high byte + low byte of data), low two
 * digits. A write is answered "!"; a read "!" and then 13 characters echoing the command head with
 * the value and its checksum; a frame with a bad checksum or bad hex "?".
 *
 * Registers are kept by target+index; a read answers the last value written (0000 at first).
 * Except:
 *   03/0C  EEPROM data latch; 03/0D writes the latched word at the address in the data field,
 *          03/0E its low byte. Reads of 03/0D / 03/0E answer the word / byte at that address.
 *   07/00  identity reads, the data word selects: 0 model (= camera type), 1 hardware rev,
 *          2 serial number, 3 micro major, 4 FPGA major, 5 sensor serial, 6 clock rate (1/100
 *          MHz), 7 FPGA minor, 8 micro minor, 9 temperature (deg C). 0, 1, 2, 5 and 6 are kept in
 *          the EEPROM cells frmInfo writes them to (640+26, 640+24, 640, 384+4, 896+20 or 384+6
 *          for 00EC), so an edited identity reads back.
 *   05/00  mode / status registers, the data word selects: 0..3 mode registers 1..4 with the bits
 *          the forms decode (frmReadout, frmFourTapADC, frmPDC_COL_HSV, frmInfo), built from the
 *          registers and command codes their handlers write (04/03, 04/04, 04/0D, 04/15, 04/1C
 *          on/off codes; 04/00, 04/06, 04/1D values); other words 0. All 0 at power-up; the
 *          BIT (strings.dragster_parse_status_reg) reads words 0..2 as its status registers.
 *   04/27  writes the EEPROM data latch (03/0C) to counter <data>; 04/1B reads counter <data>
 *          back (strings.WriteCameraCounter, frmInfo "current camera values").
 *   FB/FC  set / clear the bits of the data word in PIO byte FD/index.
 *   61/10  SPI transfer buffer byte (index high byte, value low byte); 60/10 reads it back.
 *   62/ii  the buffer's word at byte ii: low byte at ii, high byte at ii+1 (flat-field tables).
 *   64/01  write: stores the buffer as page <data>; read: loads that page into the buffer.
 *          60/04 loads page <data>, 61/08 stores to page <data>, 64/00 and 61/09 erase.
 * The camera type is SIMCAM_TYPE (4 hex digits, e.g. 00EB), default 00EF.
 * Replies become available REPLY_US microseconds after the command, as on a real link.
 * sim_get_register(target, index) lets the frame grabber stand-in follow the registers,
 * sim_get_eeprom(addr) read an EEPROM word (its defect table). A software trigger (02/05) gives the
 * light box stand-in its strobe pulse.
 */
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define CL_ERR_NO_ERR                      0
#define CL_ERR_BUFFER_TOO_SMALL       -10001
#define CL_ERR_PORT_NOT_EXIST          -10003
#define CL_ERR_TIMEOUT                 -10004
#define CL_ERR_INVALID_INDEX           -10005
#define CL_ERR_INVALID_REFERENCE       -10006
#define CL_ERR_BAUD_RATE_NOT_SUPPORTED -10008

#define SIM_REF 0x5343 /* the one serial reference handed out */
#define BAUDS   0x3F   /* 9600 .. 230400 */
#define REPLY_US 1000 /* delay before a reply can be read */

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int ready, is_open;
static unsigned short regs[256][256];
static unsigned char eeprom[0x10000];
static unsigned short latch, cam_type;
static unsigned char spi_buf[256];
static unsigned char *flash; /* 0x10000 pages of 256 bytes, allocated on first use */
static char frame[16];
static int frame_len;
static char out[4096];
static int out_len;
static long long out_at; /* when the bytes in out can be read */
static unsigned short counters[256];
/* Mode bits set by command codes: last readout code and on/off flags. */
static unsigned readout;
static int runvals, async_rst, ext_trig, lut, part_scan, com_go, bottom8, osd_x2, col_corr, pix_corr;

static void ee_put(unsigned a, unsigned v) { eeprom[a & 0xFFFF] = v & 0xFF; eeprom[(a + 1) & 0xFFFF] = v >> 8; }
static unsigned ee_get(unsigned a) { return eeprom[a & 0xFFFF] | eeprom[(a + 1) & 0xFFFF] << 8; }

static void setup(void)
{
	const char *t = getenv("SIMCAM_TYPE");
	if (ready) return;
	ready = 1;
	cam_type = (t && *t) ? (unsigned short)strtoul(t, NULL, 16) : 0x00EF;
	ee_put(640 + 26, cam_type);          /* model */
	ee_put(640 + 24, 'A' << 8 | 'B');    /* hardware rev "AB" */
	ee_put(640, 1234);                   /* serial number */
	ee_put(384 + 4, 5678);               /* sensor serial number */
	ee_put(cam_type == 0x00EC ? 384 + 6 : 896 + 20, 4000); /* 40.00 MHz */
	ee_put(cam_type == 0x00EC ? 384 + 8 : 896 + 22, 1050); /* substrate 10.50 V (Common.cs) */
}

static unsigned char *page(unsigned p)
{
	if (!flash) flash = calloc(0x10000, 256);
	return flash + (size_t)(p & 0xFFFF) * 256;
}

static int hexval(const char *s, int n, unsigned *v)
{
	*v = 0;
	for (int i = 0; i < n; i++) {
		if (!isxdigit((unsigned char)s[i])) return 0;
		*v = *v * 16 + (isdigit((unsigned char)s[i]) ? s[i] - '0' : (tolower((unsigned char)s[i]) - 'a' + 10));
	}
	return 1;
}

static unsigned checksum(unsigned data) { return (0x100 - ((data >> 8) + (data & 0xFF))) & 0xFF; }

static long long now_us(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (long long)ts.tv_sec * 1000000 + ts.tv_nsec / 1000;
}

static void put(const char *s, int n)
{
	out_at = now_us() + REPLY_US;
	if (out_len + n > (int)sizeof out) return; /* a full input buffer drops the reply */
	memcpy(out + out_len, s, n);
	out_len += n;
}

static unsigned identity(unsigned item)
{
	switch (item) {
	case 0: return ee_get(640 + 26);
	case 1: return ee_get(640 + 24);
	case 2: return ee_get(640);
	case 3: return 0x0003;
	case 4: return 0x0012;
	case 5: return ee_get(384 + 4);
	case 6: return ee_get(cam_type == 0x00EC ? 384 + 6 : 896 + 20);
	case 7: return 0x0004;
	case 8: return 0x0030;
	case 9: return 35;
	}
	return 0;
}

/* Mode register n+1 as frmReadout, frmFourTapADC, frmPDC_COL_HSV and frmInfo decode it. */
static unsigned mode_reg(unsigned n)
{
	unsigned v = 0;
	switch (n) {
	case 0:
		v = (regs[4][0x1D] & 1) | runvals << 3;
		v |= readout == 2 ? 0x10 : readout == 3 ? 0x20 : readout == 0xE ? 0x40 : readout == 4 ? 0x80
		   : (readout == 0xD || readout == 0x78) ? 0x400 : 0;
		v |= regs[4][6] == 1 ? 0x1000 : regs[4][6] == 2 ? 0x2000 : 0;
		if ((cam_type == 0xEC || cam_type == 0xEA || cam_type == 0x10EB || cam_type == 0xE8)
		    && (regs[4][0] & 0xF) == 1)
			v |= 0x400; /* dual tap on these types */
		break;
	case 1:
		v = osd_x2 | lut << 1 | async_rst << 2 | col_corr << 4 | pix_corr << 5 | bottom8 << 8;
		if (col_corr) v |= cam_type == 0xEF ? 0x800 : 0x04;
		break;
	case 2:
		v = com_go << 2 | pix_corr << 4 | ext_trig << 7 | part_scan << 8;
		break;
	}
	return v;
}

/* On/off command codes written to 04/index. */
static void command(unsigned i, unsigned d)
{
	if (i == 0x03) {
		if (d == 2 || d == 3 || d == 4 || d == 0xE || d == 0xD || d == 0x78) readout = d;
		else if (d == 7 || d == 8) runvals = d == 7;
		else if (d == 5 || d == 6) async_rst = d == 5;
		else if (d == 9 || d == 0xA) ext_trig = d == 0xA;
	} else if (i == 0x04) {
		if (d == 3 || d == 4) part_scan = d == 3;
		else if (d == 5 || d == 6) com_go = d == 5;
		else if (d == 7 || d == 8) lut = d == 7;
	} else if (i == 0x0D) {
		if (d == 3 || d == 4) bottom8 = d == 3;
	} else if (i == 0x15) {
		if (d == 3 || d == 4) osd_x2 = d == 3;
	} else if (i == 0x1C) {
		if (d == 1 || d == 3) col_corr = d == 1;
		else if (d == 2 || d == 5 || d == 6) pix_corr = d != 6;
	} else if (i == 0x27) {
		counters[d & 0xFF] = latch;
	}
}

static unsigned camera_read(unsigned t, unsigned i, unsigned d)
{
	if (t == 0x05 && i == 0x00) return mode_reg(d);
	if (t == 0x04 && i == 0x1B) return counters[d & 0xFF];
	if (t == 0x03 && i == 0x0D) return ee_get(d);
	if (t == 0x03 && i == 0x0E) return eeprom[d];
	if (t == 0x07 && i == 0x00) return identity(d);
	if (t == 0x60 && i == 0x10) return spi_buf[d & 0xFF];
	if (t == 0x62) return spi_buf[i] | spi_buf[(i + 1) & 0xFF] << 8;
	if ((t == 0x64 && i == 0x01) || (t == 0x60 && i == 0x04)) memcpy(spi_buf, page(d), 256);
	return regs[t][i];
}

/* A software trigger (02/05) fires the strobe output for the trigger exposure (02/00, 10 us
 * units): its width in us goes to <link>.strobe, which the light box stand-in's strobe counter
 * reads (link from SIM_LIGHTBOX, else /tmp/selsaVel-lightbox; only while the box runs there). */
static void strobe(unsigned exposure)
{
	const char *link = getenv("SIM_LIGHTBOX");
	char path[4096];
	FILE *f;
	if (!link || !*link) link = "/tmp/selsaVel-lightbox";
	snprintf(path, sizeof path, "%s.state", link);
	if (!(f = fopen(path, "r"))) return;
	fclose(f);
	snprintf(path, sizeof path, "%s.strobe", link);
	if ((f = fopen(path, "w"))) {
		fprintf(f, "%u\n", exposure * 10);
		fclose(f);
	}
}

static void camera_write(unsigned t, unsigned i, unsigned d)
{
	regs[t][i] = d;
	if (t == 0x03 && i == 0x0C) latch = d;
	else if (t == 0x03 && i == 0x0D) ee_put(d, latch);
	else if (t == 0x03 && i == 0x0E) eeprom[d] = latch & 0xFF;
	else if (t == 0x04) command(i, d);
	else if (t == 0xFB) regs[0xFD][i] |= d;
	else if (t == 0xFC) regs[0xFD][i] &= ~d;
	else if (t == 0x61 && i == 0x10) spi_buf[d >> 8] = d & 0xFF;
	else if (t == 0x62) { spi_buf[i] = d & 0xFF; spi_buf[(i + 1) & 0xFF] = d >> 8; }
	else if ((t == 0x64 && i == 0x01) || (t == 0x61 && i == 0x08)) memcpy(page(d), spi_buf, 256);
	else if (t == 0x61 && i == 0x09) memset(page(d & 0xFF00), 0xFF, 256 * 256);
	else if (t == 0x64 && i == 0x00) memset(page(0), 0xFF, 256 * 256);
	else if (t == 0x02 && i == 0x05) strobe(regs[2][0]);
}

/* One complete 13-character frame from the host. */
static void camera_frame(const char *f)
{
	unsigned t, i, d, c;
	char cmd = (char)tolower((unsigned char)f[1]);
	if ((cmd != 'r' && cmd != 'w') || !hexval(f + 2, 2, &t) || !hexval(f + 4, 2, &i)
	    || !hexval(f + 6, 4, &d) || !hexval(f + 10, 2, &c) || c != checksum(d)) {
		put("?", 1);
		return;
	}
	if (cmd == 'w') {
		camera_write(t, i, d);
		put("!", 1);
	} else {
		static const char hx[] = "0123456789ABCDEF";
		unsigned v = camera_read(t, i, d) & 0xFFFF, s = checksum(v);
		char r[14];
		memcpy(r, f, 6);
		r[6] = hx[v >> 12]; r[7] = hx[(v >> 8) & 15]; r[8] = hx[(v >> 4) & 15]; r[9] = hx[v & 15];
		r[10] = hx[s >> 4]; r[11] = hx[s & 15]; r[12] = '}';
		put("!", 1);
		put(r, 13);
	}
}

static long long now_ms(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

int clGetNumPorts(int *numPorts)
{
	*numPorts = 1;
	return CL_ERR_NO_ERR;
}

int clGetPortInfo(int serialIndex, char *manufacturerName, int *nameBytes, char *portID, int *IDBytes, int *version)
{
	static const char name[] = "SimCam", id[] = "SIM0";
	if (serialIndex != 0) return CL_ERR_INVALID_INDEX;
	if (*nameBytes < (int)sizeof name || *IDBytes < (int)sizeof id) {
		*nameBytes = sizeof name;
		*IDBytes = sizeof id;
		return CL_ERR_BUFFER_TOO_SMALL;
	}
	memcpy(manufacturerName, name, sizeof name);
	memcpy(portID, id, sizeof id);
	*nameBytes = sizeof name;
	*IDBytes = sizeof id;
	*version = 3; /* Camera Link API 1.1 */
	return CL_ERR_NO_ERR;
}

int clSerialInit(int serialIndex, int *serialRefPtr)
{
	if (serialIndex != 0) return CL_ERR_PORT_NOT_EXIST;
	pthread_mutex_lock(&lock);
	setup();
	is_open = 1;
	frame_len = out_len = 0;
	*serialRefPtr = SIM_REF;
	pthread_mutex_unlock(&lock);
	return CL_ERR_NO_ERR;
}

int clSerialClose(int serialRef)
{
	if (serialRef != SIM_REF || !is_open) return CL_ERR_INVALID_REFERENCE;
	is_open = 0;
	return CL_ERR_NO_ERR;
}

int clGetSupportedBaudRates(int serialRef, int *baud)
{
	if (serialRef != SIM_REF || !is_open) return CL_ERR_INVALID_REFERENCE;
	*baud = BAUDS;
	return CL_ERR_NO_ERR;
}

int clSetBaudRate(int serialRef, int baud)
{
	if (serialRef != SIM_REF || !is_open) return CL_ERR_INVALID_REFERENCE;
	if ((baud & BAUDS) == 0 || (baud & (baud - 1)) != 0) return CL_ERR_BAUD_RATE_NOT_SUPPORTED;
	return CL_ERR_NO_ERR;
}

int clFlushPort(int serialRef)
{
	if (serialRef != SIM_REF || !is_open) return CL_ERR_INVALID_REFERENCE;
	pthread_mutex_lock(&lock);
	frame_len = out_len = 0;
	pthread_mutex_unlock(&lock);
	return CL_ERR_NO_ERR;
}

int clSerialWrite(int serialRef, const char *buffer, int *bufferSize, int timeout)
{
	(void)timeout;
	if (serialRef != SIM_REF || !is_open) return CL_ERR_INVALID_REFERENCE;
	pthread_mutex_lock(&lock);
	for (int n = 0; n < *bufferSize && buffer[n]; n++) {
		char ch = buffer[n];
		if (ch == '{') frame_len = 0;
		else if (frame_len == 0) continue; /* bytes between frames are not commands */
		frame[frame_len++] = ch;
		if (ch == '}' || frame_len == 13) {
			if (frame_len == 13 && ch == '}') camera_frame(frame);
			else put("?", 1);
			frame_len = 0;
		}
	}
	pthread_mutex_unlock(&lock);
	return CL_ERR_NO_ERR;
}

int clGetNumBytesAvail(int serialRef, int *numBytes)
{
	if (serialRef != SIM_REF || !is_open) return CL_ERR_INVALID_REFERENCE;
	pthread_mutex_lock(&lock);
	*numBytes = now_us() >= out_at ? out_len : 0;
	pthread_mutex_unlock(&lock);
	return CL_ERR_NO_ERR;
}

/* Waits up to timeout ms for *bufferSize bytes; on a timeout nothing is taken. */
int clSerialRead(int serialRef, char *buffer, int *bufferSize, int timeout)
{
	long long end = now_ms() + timeout;
	int n = *bufferSize;
	struct timespec ms = {0, 1000000};
	if (serialRef != SIM_REF || !is_open) return CL_ERR_INVALID_REFERENCE;
	for (;;) {
		pthread_mutex_lock(&lock);
		if (out_len >= n && now_us() >= out_at) {
			memcpy(buffer, out, n);
			buffer[n] = 0;
			memmove(out, out + n, out_len - n);
			out_len -= n;
			pthread_mutex_unlock(&lock);
			return CL_ERR_NO_ERR;
		}
		pthread_mutex_unlock(&lock);
		if (now_ms() >= end) {
			*bufferSize = 0;
			buffer[0] = 0;
			return CL_ERR_TIMEOUT;
		}
		nanosleep(&ms, NULL);
	}
}

/* For the frame grabber stand-in: the current value of register target/index. */
int sim_get_register(int target, int index)
{
	int v;
	pthread_mutex_lock(&lock);
	setup();
	v = regs[target & 0xFF][index & 0xFF];
	pthread_mutex_unlock(&lock);
	return v;
}

/* For the frame grabber stand-in: the EEPROM word at addr (the camera's defect table). */
int sim_get_eeprom(int addr)
{
	int v;
	pthread_mutex_lock(&lock);
	setup();
	v = ee_get(addr);
	pthread_mutex_unlock(&lock);
	return v;
}
