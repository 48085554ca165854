/*
 * kernel32.c - stand-in for the Win32 serial API used by src/GNSS/SerialWrapper.cs,
 * implemented over POSIX termios so the program can reach a serial port under Mono on Linux.
 *
 * Build:  gcc -shared -fPIC -O2 -o libkernel32.so kernel32.c
 * Use:    LD_PRELOAD=/path/to/libkernel32.so mono TiltManager.exe
 *
 * A "handle" is a plain file descriptor. BOOL results are 4-byte ints (1 = TRUE, 0 = FALSE);
 * on failure errno is left set, which Marshal.GetLastWin32Error reports under Mono.
 * DCB has the Win32 layout that SerialWrapper.cs declares: the f* flags are bits of Flags
 * (fBinary bit 0, fParity bit 1, ...).
 */
#define _DEFAULT_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdint.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

typedef struct {
    int32_t DCBlength;
    uint32_t BaudRate, Flags;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    int8_t XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;

typedef struct {
    uint32_t ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant,
             WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant;
} COMMTIMEOUTS;

#define MAXDWORD 0xFFFFFFFFu
#define MAXFD 1024
static COMMTIMEOUTS timeouts[MAXFD];            /* all zero = block until the buffer is full */

static const struct { uint32_t rate; speed_t code; } rates[] = {
    {110, B110}, {300, B300}, {600, B600}, {1200, B1200}, {2400, B2400}, {4800, B4800},
    {9600, B9600}, {19200, B19200}, {38400, B38400}, {57600, B57600}, {115200, B115200},
    {230400, B230400},
};
#define NRATES (sizeof rates / sizeof rates[0])

intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, void *security,
                    uint32_t disposition, int32_t flags, void *template_file)
{
    (void)access; (void)share; (void)security; (void)disposition; (void)flags; (void)template_file;
    if (!name) { errno = EINVAL; return -1; }
    if (strncmp(name, "\\\\.\\", 4) == 0) name += 4;
    int fd = open(name, O_RDWR | O_NOCTTY);
    if (fd == 0) { int fd2 = fcntl(fd, F_DUPFD, 3); close(fd); fd = fd2; }   /* 0 is "invalid" */
    if (fd >= 0 && fd < MAXFD) memset(&timeouts[fd], 0, sizeof timeouts[fd]);
    return fd;
}

int GetCommState(intptr_t h, DCB *dcb)
{
    struct termios t;
    if (!dcb) { errno = EINVAL; return 0; }
    if (tcgetattr((int)h, &t) != 0) return 0;
    memset(dcb, 0, sizeof *dcb);
    dcb->DCBlength = sizeof *dcb;
    for (size_t i = 0; i < NRATES; i++)
        if (rates[i].code == cfgetospeed(&t)) dcb->BaudRate = rates[i].rate;
    tcflag_t cs = t.c_cflag & CSIZE;
    dcb->ByteSize = cs == CS5 ? 5 : cs == CS6 ? 6 : cs == CS7 ? 7 : 8;
    if (!(t.c_cflag & PARENB)) dcb->Parity = 0;                               /* NOPARITY */
    else if (t.c_cflag & CMSPAR) dcb->Parity = (t.c_cflag & PARODD) ? 3 : 4;  /* MARK/SPACE */
    else dcb->Parity = (t.c_cflag & PARODD) ? 1 : 2;                          /* ODD/EVEN */
    dcb->StopBits = (t.c_cflag & CSTOPB) ? (dcb->ByteSize == 5 ? 1 : 2) : 0;
    dcb->Flags = 1 | ((t.c_cflag & PARENB) ? 2 : 0);                          /* fBinary, fParity */
    return 1;
}

int SetCommState(intptr_t h, const DCB *dcb)
{
    struct termios t;
    size_t i;
    if (!dcb) { errno = EINVAL; return 0; }
    if (tcgetattr((int)h, &t) != 0) return 0;
    for (i = 0; i < NRATES && rates[i].rate != dcb->BaudRate; i++) {}
    if (i == NRATES || dcb->ByteSize < 5 || dcb->ByteSize > 8 || dcb->Parity > 4 || dcb->StopBits > 2) {
        errno = EINVAL;
        return 0;
    }
    cfmakeraw(&t);
    cfsetispeed(&t, rates[i].code);
    cfsetospeed(&t, rates[i].code);
    static const tcflag_t sizes[] = {CS5, CS6, CS7, CS8};
    t.c_cflag = (t.c_cflag & ~(CSIZE | PARENB | PARODD | CMSPAR | CSTOPB | CRTSCTS))
              | sizes[dcb->ByteSize - 5] | CLOCAL | CREAD;
    switch (dcb->Parity) {
    case 1: t.c_cflag |= PARENB | PARODD; break;           /* ODDPARITY */
    case 2: t.c_cflag |= PARENB; break;                    /* EVENPARITY */
    case 3: t.c_cflag |= PARENB | PARODD | CMSPAR; break;  /* MARKPARITY */
    case 4: t.c_cflag |= PARENB | CMSPAR; break;           /* SPACEPARITY */
    }
    if (dcb->StopBits != 0) t.c_cflag |= CSTOPB;           /* 1.5 (with 5 bits) or 2 */
    t.c_cc[VMIN] = 1;
    t.c_cc[VTIME] = 0;
    return tcsetattr((int)h, TCSANOW, &t) == 0;
}

int SetCommTimeouts(intptr_t h, const COMMTIMEOUTS *ct)
{
    if (!ct || h < 0 || h >= MAXFD) { errno = EINVAL; return 0; }
    if (fcntl((int)h, F_GETFD) < 0) return 0;
    timeouts[h] = *ct;
    return 1;
}

static long long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000;
}

/* Waits for input: 1 = readable, 0 = timeout, -1 = error/hang-up (errno set). */
static int wait_input(int fd, int ms)
{
    struct pollfd p = {fd, POLLIN, 0};
    int r;
    while ((r = poll(&p, 1, ms)) < 0 && errno == EINTR) {}
    if (r < 0) return -1;
    if (r == 0) return 0;
    if (p.revents & POLLIN) return 1;
    errno = (p.revents & POLLNVAL) ? EBADF : EIO;
    return -1;
}

int ReadFile(intptr_t h, uint8_t *buf, int32_t n, int32_t *nread, int32_t overlapped)
{
    (void)overlapped;
    int fd = (int)h, got = 0;
    if (nread) *nread = 0;
    if (!buf || n < 0) { errno = EINVAL; return 0; }
    if (n == 0) return 1;
    COMMTIMEOUTS ct = (fd >= 0 && fd < MAXFD) ? timeouts[fd] : (COMMTIMEOUTS){0};
    int anyway = ct.ReadIntervalTimeout == MAXDWORD;    /* return with whatever has come */
    uint32_t mult = (anyway && ct.ReadTotalTimeoutMultiplier == MAXDWORD) ? 0 : ct.ReadTotalTimeoutMultiplier;
    long long total = (anyway || mult || ct.ReadTotalTimeoutConstant)   /* -1 = wait for n bytes */
        ? (long long)mult * n + ct.ReadTotalTimeoutConstant : -1;
    long long deadline = now_ms() + (total < 0 ? 0 : total);

    while (got < n) {
        long long left = total < 0 ? -1 : deadline - now_ms();
        if (total >= 0 && left < 0) left = 0;
        if (left > 0x7fffffff) left = 0x7fffffff;
        int w = wait_input(fd, (got > 0 && anyway) ? 0 : (int)left);
        if (w < 0) return 0;
        if (w == 0) break;                               /* timeout: TRUE with what we have */
        ssize_t r = read(fd, buf + got, (size_t)(n - got));
        if (r < 0 && (errno == EINTR || errno == EAGAIN)) continue;
        if (r <= 0) { if (r == 0) errno = EIO; return 0; }   /* far end gone */
        got += (int)r;
        if (nread) *nread = got;
    }
    return 1;
}

int WriteFile(intptr_t h, const uint8_t *buf, int32_t n, int32_t *nwritten, int32_t overlapped)
{
    (void)overlapped;
    int done = 0;
    if (nwritten) *nwritten = 0;
    if (!buf || n < 0) { errno = EINVAL; return 0; }
    while (done < n) {
        ssize_t r = write((int)h, buf + done, (size_t)(n - done));
        if (r < 0 && errno == EINTR) continue;
        if (r < 0) return 0;
        done += (int)r;
        if (nwritten) *nwritten = done;
    }
    return 1;
}

int PurgeComm(intptr_t h, int32_t flags)
{
    int rx = flags & 0x8, tx = flags & 0x4;             /* PURGE_RXCLEAR, PURGE_TXCLEAR */
    if (!rx && !tx) return 1;
    return tcflush((int)h, rx && tx ? TCIOFLUSH : rx ? TCIFLUSH : TCOFLUSH) == 0;
}

int CloseHandle(intptr_t h)
{
    if (h >= 0 && h < MAXFD) memset(&timeouts[h], 0, sizeof timeouts[h]);
    return close((int)h) == 0;
}
