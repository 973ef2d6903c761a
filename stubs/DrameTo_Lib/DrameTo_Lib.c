/*
 * DrameTo_Lib stand-in: a small replacement for the panel maker's native library, which is not
 * available. Written only from the library's callers (ZenroVia/src/ZenroVia.cs and its users)
 * and the design notes (shared/DESIGN.md, sections 2 and 3); it is not the maker's code.
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o stubs/DrameTo_Lib/libDrameTo_Lib.so \
 *            stubs/DrameTo_Lib/DrameTo_Lib.c -lpthread
 */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <time.h>
#include <uchar.h>
#include <unistd.h>

/* Command / status values used here (Command.cs). */
enum {
	CMD_TAMAM = 0, CMD_ZAMAN_ASIMI = 3, CMD_PAKET_HATASI = 5, CMD_GECERSIZ = 8,
	CMD_NETWORK_ACILAMADI = 10, CMD_ROLE_AC_KAPA = 26, CMD_BROADCAST = 64, CMD_LOG_OKU = 152
};

#define HDR          13              /* start, length, sequence, device, command, flags */
#define MAX_PAYLOAD  (16u << 20)     /* larger lengths are treated as a bad frame */
#define LOG_REC      38              /* monitoring record (DESIGN section 2) */
#define SLICE_MS     50              /* waits are cut in slices so Stop_Process is noticed */
#define RELAY_WAIT   5000
#define BCAST_WAIT   1000

typedef struct { uint8_t *p; size_t len, cap; } Buf;

typedef struct {
	uint32_t seq, n;
	int dev, status, flags;
	uint8_t *payload;
} Frame;

typedef struct { int fd; uint32_t ip; Buf rx; } Peer;

struct Session;

typedef struct {                      /* one monitoring server run */
	struct Session *s;
	pthread_t th;
	int lfd, max, stop;
	Peer *peers;
	int np, cap;                      /* peers changes only on the thread, under g_lock */
} Monitor;

typedef struct Session {
	struct Session *next;
	int id, refs;
	pthread_mutex_t io;               /* serialises exchanges on the command connection */
	/* guarded by g_lock (fd is written under both locks) */
	int fd, port, busy, crypt, resp_cmd, bq_n;
	unsigned stop_gen;                /* bumped by Stop_Process; read atomically while waiting */
	uint32_t seq;
	uint64_t key;
	char *src;
	Buf resp, bq, bpop, logs, logs_out, conns;   /* bq: bq_n entries [u32 length][payload] */
	Monitor *mon;
	/* owned by the holder of io */
	Buf tx, rx;
} Session;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static Session *g_sessions;
static int g_next_id = 1;
static int g_timeout = 5000;          /* connect timeout, SetTimeOut */
static Buf g_pack;                    /* Paket_Hazirla result */
static uint8_t g_empty[1];            /* handed out for empty buffers */
static const Buf g_none;

/* ---------------------------------------------------------------- helpers */

static int buf_reserve(Buf *b, size_t n)
{
	if (n <= b->cap)
		return 0;
	size_t cap = b->cap ? b->cap : 64;
	while (cap < n)
		cap *= 2;
	uint8_t *p = realloc(b->p, cap);
	if (!p)
		return -1;
	b->p = p;
	b->cap = cap;
	return 0;
}

static int buf_add(Buf *b, const void *d, size_t n)
{
	if (buf_reserve(b, b->len + n))
		return -1;
	if (n)
		memcpy(b->p + b->len, d, n);
	b->len += n;
	return 0;
}

static void buf_free(Buf *b)
{
	free(b->p);
	memset(b, 0, sizeof *b);
}

static void hand_out(const Buf *b, uint8_t **p, int *size)
{
	*p = b->len ? b->p : g_empty;
	*size = (int)b->len;
}

static void put32(uint8_t *p, uint32_t v) { p[0] = v >> 24; p[1] = v >> 16; p[2] = v >> 8; p[3] = v; }
static void put16(uint8_t *p, uint32_t v) { p[0] = v >> 8; p[1] = v; }
static uint32_t get32(const uint8_t *p) { return (uint32_t)p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3]; }
static uint32_t get16(const uint8_t *p) { return p[0] << 8 | p[1]; }

static int timeout_ms(void)
{
	return __atomic_load_n(&g_timeout, __ATOMIC_SEQ_CST);
}

static int64_t now_ms(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return (int64_t)t.tv_sec * 1000 + t.tv_nsec / 1000000;
}

static uint64_t fnv64(const void *d, size_t n)
{
	const uint8_t *p = d;
	uint64_t h = 0xcbf29ce484222325ULL;
	for (size_t i = 0; i < n; i++) {
		h ^= p[i];
		h *= 0x100000001b3ULL;
	}
	return h;
}

static void keystream(uint8_t *p, size_t n, uint64_t key)
{
	uint64_t s = key ? key : 0x9E3779B97F4A7C15ULL;
	for (size_t i = 0; i < n; i++) {
		s ^= s << 13;
		s ^= s >> 7;
		s ^= s << 17;
		p[i] ^= (uint8_t)s;
	}
}

static uint8_t xor_sum(const uint8_t *p, size_t n)
{
	uint8_t c = 0;
	while (n--)
		c ^= *p++;
	return c;
}

static char16_t *u16dup(const char *s)
{
	size_t n = strlen(s);
	char16_t *w = malloc((n + 1) * sizeof *w);
	if (w) {
		for (size_t i = 0; i <= n; i++)
			w[i] = (unsigned char)s[i];
	}
	return w;
}

/* ---------------------------------------------------------------- frames */

static int frame_build(Buf *b, uint32_t seq, int dev, int cmd, const uint8_t *data, size_t n,
                       int crypt, uint64_t key)
{
	if (buf_reserve(b, HDR + n + 1))
		return -1;
	uint8_t *p = b->p;
	p[0] = 0x02;
	put32(p + 1, (uint32_t)n);
	put32(p + 5, seq);
	put16(p + 9, (uint32_t)dev);
	p[11] = (uint8_t)cmd;
	p[12] = crypt ? 1 : 0;
	if (n)
		memcpy(p + HDR, data, n);
	if (crypt)
		keystream(p + HDR, n, key);
	p[HDR + n] = xor_sum(p + 1, HDR - 1 + n);
	b->len = HDR + n + 1;
	return 0;
}

/* Checks one complete frame of exactly len bytes; the payload stays in place (still encrypted). */
static int frame_check(uint8_t *p, size_t len, Frame *f)
{
	if (len < HDR + 1 || p[0] != 0x02)
		return -1;
	uint32_t n = get32(p + 1);
	if (n != len - HDR - 1 || xor_sum(p + 1, HDR - 1 + n) != p[HDR + n])
		return -1;
	f->n = n;
	f->seq = get32(p + 5);
	f->dev = (int)get16(p + 9);
	f->status = p[11];
	f->flags = p[12];
	f->payload = p + HDR;
	return 0;
}

/* ---------------------------------------------------------------- sockets */

static int stopped(Session *s, unsigned gen)
{
	return s && __atomic_load_n(&s->stop_gen, __ATOMIC_SEQ_CST) != gen;
}

/* 1 ready, 0 timed out, -1 stopped, -2 poll error. */
static int wait_fd(int fd, short ev, int64_t deadline, Session *s, unsigned gen)
{
	for (;;) {
		if (stopped(s, gen))
			return -1;
		int64_t left = deadline - now_ms();
		if (left <= 0)
			return 0;
		struct pollfd p = { fd, ev, 0 };
		int r = poll(&p, 1, left < SLICE_MS ? (int)left : SLICE_MS);
		if (r > 0)
			return 1;
		if (r < 0 && errno != EINTR)
			return -2;
	}
}

static int resolve(const char *host, int port, struct sockaddr_in *sa)
{
	if (port <= 0 || port > 65535)
		return -1;
	memset(sa, 0, sizeof *sa);
	sa->sin_family = AF_INET;
	sa->sin_port = htons((uint16_t)port);
	if (inet_pton(AF_INET, host, &sa->sin_addr) == 1)
		return 0;
	struct addrinfo hints = { .ai_family = AF_INET }, *ai;
	if (!*host || getaddrinfo(host, NULL, &hints, &ai))
		return -1;
	sa->sin_addr = ((struct sockaddr_in *)ai->ai_addr)->sin_addr;
	freeaddrinfo(ai);
	return 0;
}

/* Connects with the SetTimeOut timeout; the socket is blocking afterwards. */
static int tcp_connect(const char *host, int port, Session *s, unsigned gen)
{
	struct sockaddr_in sa;
	if (resolve(host, port, &sa))
		return -1;
	int fd = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC | SOCK_NONBLOCK, 0);
	if (fd < 0)
		return -1;
	int err = 0, one = 1;
	socklen_t len = sizeof err;
	if (connect(fd, (struct sockaddr *)&sa, sizeof sa) < 0) {
		int64_t deadline = now_ms() + timeout_ms();
		if (errno != EINPROGRESS || wait_fd(fd, POLLOUT, deadline, s, gen) != 1 ||
		    getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) < 0 || err) {
			close(fd);
			return -1;
		}
	}
	fcntl(fd, F_SETFL, fcntl(fd, F_GETFL) & ~O_NONBLOCK);
	setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
	return fd;
}

static int send_all(int fd, const uint8_t *p, size_t n)
{
	while (n) {
		ssize_t r = send(fd, p, n, MSG_NOSIGNAL);
		if (r < 0 && errno == EINTR)
			continue;
		if (r <= 0)
			return -1;
		p += r;
		n -= (size_t)r;
	}
	return 0;
}

/* 1 done, 0 timed out, -1 stopped, -2 closed or failed. */
static int recv_exact(int fd, uint8_t *p, size_t n, int64_t deadline, Session *s, unsigned gen)
{
	size_t got = 0;
	while (got < n) {
		int w = wait_fd(fd, POLLIN, deadline, s, gen);
		if (w != 1)
			return w;
		ssize_t r = recv(fd, p + got, n - got, 0);
		if (r > 0)
			got += (size_t)r;
		else if (r == 0 || (errno != EINTR && errno != EAGAIN))
			return -2;
	}
	return 1;
}

/* Reads one frame into rx: 1 ok, 0 timed out, -1 stopped, -2 closed, -3 bad frame. */
static int read_frame(int fd, Buf *rx, Frame *f, int64_t deadline, Session *s, unsigned gen)
{
	if (buf_reserve(rx, HDR + 1))
		return -3;
	int r = recv_exact(fd, rx->p, HDR, deadline, s, gen);
	if (r != 1)
		return r;
	uint32_t n = get32(rx->p + 1);
	if (rx->p[0] != 0x02 || n > MAX_PAYLOAD || buf_reserve(rx, HDR + n + 1))
		return -3;
	r = recv_exact(fd, rx->p + HDR, n + 1, deadline, s, gen);
	if (r != 1)
		return r;
	return frame_check(rx->p, HDR + n + 1, f) ? -3 : 1;
}

/* ---------------------------------------------------------------- sessions */

static Session *get(int id)
{
	pthread_mutex_lock(&g_lock);
	Session *s = g_sessions;
	while (s && s->id != id)
		s = s->next;
	if (s)
		s->refs++;
	pthread_mutex_unlock(&g_lock);
	return s;
}

static void put(Session *s)
{
	pthread_mutex_lock(&g_lock);
	int last = --s->refs == 0;
	pthread_mutex_unlock(&g_lock);
	if (!last)
		return;
	Buf *bufs[] = { &s->resp, &s->bq, &s->bpop, &s->logs, &s->logs_out, &s->conns, &s->tx, &s->rx };
	for (size_t i = 0; i < sizeof bufs / sizeof *bufs; i++)
		buf_free(bufs[i]);
	free(s->src);
	pthread_mutex_destroy(&s->io);
	free(s);
}

/* Replaces the command connection (fd < 0 just closes it). Caller holds s->io. */
static void set_fd(Session *s, int fd)
{
	pthread_mutex_lock(&g_lock);
	if (s->fd >= 0)
		close(s->fd);
	s->fd = fd;
	pthread_mutex_unlock(&g_lock);
}

static void mon_stop(Session *s);

static void session_reset(Session *s)
{
	mon_stop(s);
	pthread_mutex_lock(&s->io);
	set_fd(s, -1);
	pthread_mutex_lock(&g_lock);
	free(s->src);
	s->src = NULL;
	s->port = s->crypt = s->resp_cmd = 0;
	s->seq = 0;
	s->key = fnv64("", 0);
	s->resp.len = s->bq.len = s->logs.len = 0;
	s->bq_n = 0;
	pthread_mutex_unlock(&g_lock);
	pthread_mutex_unlock(&s->io);
}

int Create_Device(void)
{
	Session *s = calloc(1, sizeof *s);
	if (!s)
		return 0;
	pthread_mutex_init(&s->io, NULL);
	s->fd = -1;
	s->refs = 1;                      /* held by the table */
	s->key = fnv64("", 0);
	pthread_mutex_lock(&g_lock);
	s->id = g_next_id++;
	s->next = g_sessions;
	g_sessions = s;
	pthread_mutex_unlock(&g_lock);
	return s->id;
}

int Destroy_Device(int id)
{
	pthread_mutex_lock(&g_lock);
	Session **pp = &g_sessions;
	while (*pp && (*pp)->id != id)
		pp = &(*pp)->next;
	Session *s = *pp;
	if (s)
		*pp = s->next;                /* the table's reference now belongs to us */
	pthread_mutex_unlock(&g_lock);
	if (!s)
		return 0;
	session_reset(s);
	put(s);
	return 1;
}

int Recreate_Device(int id)
{
	Session *s = get(id);
	if (!s)
		return 0;
	session_reset(s);
	put(s);
	return 1;
}

char16_t *DLL_Info(void)
{
	return u16dup("DrameTo_Lib stand-in (loopback TCP/UDP, Linux)");
}

char16_t *Lib_Version(void)
{
	return u16dup("1.0.0");
}

int COM_Port_mu(const char *src)
{
	if (!src)
		return 0;
	if (strncasecmp(src, "COM", 3) || !src[3])
		return 0;
	for (const char *p = src + 3; *p; p++)
		if (!isdigit((unsigned char)*p))
			return 0;
	return 1;
}

void Port_Name(int id, char **name)
{
	Session *s = get(id);
	pthread_mutex_lock(&g_lock);
	*name = strdup(s && s->src ? s->src : "");
	pthread_mutex_unlock(&g_lock);
	if (s)
		put(s);
}

int SetTimeOut(int ms)
{
	if (ms <= 0)
		return 0;
	__atomic_store_n(&g_timeout, ms, __ATOMIC_SEQ_CST);
	return 1;
}

uint8_t Checksum_Hesapla(const uint8_t *value, int len)
{
	return value && len > 0 ? xor_sum(value, (size_t)len) : 0;
}

void Paket_Hazirla(int dev, int cmd, const uint8_t *data, int size, uint8_t **pack, int *pack_size)
{
	pthread_mutex_lock(&g_lock);
	if (frame_build(&g_pack, 0, dev, cmd, data, data && size > 0 ? (size_t)size : 0, 0, 0))
		g_pack.len = 0;
	hand_out(&g_pack, pack, pack_size);
	pthread_mutex_unlock(&g_lock);
}

int Set_Communication(int id, int enabled, const char *password)
{
	Session *s = get(id);
	if (!s)
		return 0;
	if (!password)
		password = "";
	pthread_mutex_lock(&g_lock);
	s->crypt = enabled != 0;
	s->key = fnv64(password, strlen(password));
	pthread_mutex_unlock(&g_lock);
	put(s);
	return 1;
}

int Get_Password(const uint8_t *buf, int len, const uint8_t *new_buf, int new_len,
                 uint64_t *p64, uint64_t *new64)
{
	*p64 = fnv64(buf, buf && len > 0 ? (size_t)len : 0);
	*new64 = fnv64(new_buf, new_buf && new_len > 0 ? (size_t)new_len : 0);
	return 1;
}

/* ---------------------------------------------------------------- commands */

enum { X_DONE, X_CONN, X_TIME, X_BAD };

/*
 * One request/reply on the session's kept connection. The connection is reopened when
 * Source/Port change; a kept connection found dead is reopened and the request sent once more.
 */
static int exchange(Session *s, const char *src, int port, int dev, int cmd,
                    const uint8_t *data, size_t n, int wait_ms)
{
	Frame f;
	int res = X_CONN;
	pthread_mutex_lock(&s->io);
	pthread_mutex_lock(&g_lock);
	unsigned gen = s->stop_gen;
	s->busy = 1;
	s->resp.len = 0;
	if (s->port != port || !s->src || strcmp(s->src, src)) {
		if (s->fd >= 0)
			close(s->fd);
		s->fd = -1;
		free(s->src);
		s->src = strdup(src);
		s->port = port;
	}
	uint32_t seq = ++s->seq;
	uint64_t key = s->key;
	int built = frame_build(&s->tx, seq, dev, cmd, data, n, s->crypt, key) == 0;
	pthread_mutex_unlock(&g_lock);

	for (int attempt = 0; built && attempt < 2; attempt++) {
		int kept = s->fd >= 0, got = 0, r;
		if (!kept) {
			int fd = tcp_connect(src, port, s, gen);
			if (fd < 0) {
				res = stopped(s, gen) ? X_TIME : X_CONN;
				break;
			}
			set_fd(s, fd);
		}
		if (send_all(s->fd, s->tx.p, s->tx.len)) {
			r = -4;
		} else {
			int64_t deadline = now_ms() + wait_ms;
			while ((r = read_frame(s->fd, &s->rx, &f, deadline, s, gen)) == 1 && f.seq != seq)
				got++;                        /* stale reply: drop it, keep waiting */
		}
		if (r == 1) {
			res = X_DONE;
			break;
		}
		if ((r == -2 || r == -4) && kept && !got && !stopped(s, gen)) {
			set_fd(s, -1);
			continue;
		}
		res = r == -3 ? X_BAD : r == -4 && !stopped(s, gen) ? X_CONN : X_TIME;
		break;
	}
	if (res == X_DONE && (f.flags & 1))
		keystream(f.payload, f.n, key);
	if (res != X_DONE)
		set_fd(s, -1);                    /* a late reply must not reach the next call */
	pthread_mutex_lock(&g_lock);
	s->resp_cmd = res == X_DONE ? f.status : res == X_CONN ? CMD_NETWORK_ACILAMADI :
	              res == X_BAD ? CMD_PAKET_HATASI : CMD_ZAMAN_ASIMI;
	if (res == X_DONE && buf_add(&s->resp, f.payload, f.n))
		s->resp.len = 0;
	s->busy = 0;
	pthread_mutex_unlock(&g_lock);
	pthread_mutex_unlock(&s->io);
	return res == X_DONE;
}

int Send_Bytes_For_Stop_Process(int id, const char *src, int port, int dev, int cmd,
                                const uint8_t *data, int size, int wait_ms, int separate)
{
	(void)separate;
	Session *s = get(id);
	if (!s)
		return 0;
	int r = exchange(s, src ? src : "", port, dev, cmd, data, data && size > 0 ? (size_t)size : 0,
	                 wait_ms);
	put(s);
	return r;
}

int Send_Bytes(int id, const char *src, int port, int dev, int cmd, const uint8_t *data,
               int wait_ms, int separate)
{
	/* No length parameter: on 64-bit Mono the array length sits 8 bytes before element 0. */
	int size = data ? ((const int32_t *)data)[-2] : 0;
	return Send_Bytes_For_Stop_Process(id, src, port, dev, cmd, data, size, wait_ms, separate);
}

int Send_Cmd_OK(int id, const char *src, int dev)
{
	Session *s = get(id);
	if (!s)
		return 0;
	pthread_mutex_lock(&g_lock);
	int port = s->port;
	char *to = strdup(src && *src ? src : s->src ? s->src : "");
	pthread_mutex_unlock(&g_lock);
	int r = to && port > 0 && exchange(s, to, port, dev, CMD_TAMAM, NULL, 0, timeout_ms());
	free(to);
	put(s);
	return r;
}

int Stop_Process(int id)
{
	Session *s = get(id);
	if (!s)
		return 0;
	pthread_mutex_lock(&g_lock);
	if (s->busy) {
		__atomic_add_fetch(&s->stop_gen, 1, __ATOMIC_SEQ_CST);
		if (s->fd >= 0)
			shutdown(s->fd, SHUT_RDWR);
	}
	pthread_mutex_unlock(&g_lock);
	put(s);
	return 1;
}

int Disconnect(int id)
{
	Session *s = get(id);
	if (!s)
		return 0;
	pthread_mutex_lock(&s->io);
	set_fd(s, -1);
	pthread_mutex_unlock(&s->io);
	put(s);
	return 1;
}

/* One small field of a session, read under the lock; dflt for an unknown id. */
enum { F_BUSY, F_CMD, F_SIZE, F_BQ };

static int session_field(int id, int which, int dflt)
{
	Session *s = get(id);
	if (!s)
		return dflt;
	pthread_mutex_lock(&g_lock);
	int v = which == F_BUSY ? s->busy : which == F_CMD ? s->resp_cmd :
	        which == F_SIZE ? (int)s->resp.len : s->bq_n;
	pthread_mutex_unlock(&g_lock);
	put(s);
	return v;
}

int isBusy(int id) { return session_field(id, F_BUSY, 0); }
int ResponseCmd(int id) { return session_field(id, F_CMD, CMD_GECERSIZ); }
int ResponseSize(int id) { return session_field(id, F_SIZE, 0); }

void ResponseData(int id, uint8_t **data, int *size)
{
	Session *s = get(id);
	pthread_mutex_lock(&g_lock);
	hand_out(s ? &s->resp : &g_none, data, size);
	pthread_mutex_unlock(&g_lock);
	if (s)
		put(s);
}

int Trigger_Relay(uint64_t hash, const char *ip, int port, int relay, uint32_t ms)
{
	uint8_t data[10] = { (uint8_t)(relay > 0 ? relay - 1 : 0), 1 };
	Buf tx = { 0 }, rx = { 0 };
	Frame f;
	int ok = 0, r, fd;
	put32(data + 2, ms);
	if ((fd = tcp_connect(ip ? ip : "", port, NULL, 0)) < 0)
		return 0;
	if (!frame_build(&tx, 1, 0, CMD_ROLE_AC_KAPA, data, sizeof data, 1, hash) &&
	    !send_all(fd, tx.p, tx.len)) {
		int64_t deadline = now_ms() + RELAY_WAIT;
		while ((r = read_frame(fd, &rx, &f, deadline, NULL, 0)) == 1 && f.seq != 1)
			;
		ok = r == 1 && f.status == CMD_TAMAM;
	}
	close(fd);
	buf_free(&tx);
	buf_free(&rx);
	return ok;
}

/* ---------------------------------------------------------------- discovery */

int Broadcast(int id, const char *src, int port, uint8_t op)
{
	Session *s = get(id);
	if (!s)
		return 0;
	struct sockaddr_in sa;
	Buf tx = { 0 };
	Frame f;
	int found = 0, one = 1;
	uint8_t *dgram = malloc(65536);

	pthread_mutex_lock(&g_lock);
	s->bq.len = 0;
	s->bq_n = 0;
	uint32_t seq = ++s->seq;
	pthread_mutex_unlock(&g_lock);

	int fd = socket(AF_INET, SOCK_DGRAM | SOCK_CLOEXEC, 0);
	if (dgram && fd >= 0 && !resolve(src ? src : "", port, &sa) &&
	    !setsockopt(fd, SOL_SOCKET, SO_BROADCAST, &one, sizeof one) &&
	    !frame_build(&tx, seq, 0, CMD_BROADCAST, &op, 1, 0, 0) &&
	    sendto(fd, tx.p, tx.len, 0, (struct sockaddr *)&sa, sizeof sa) == (ssize_t)tx.len) {
		int64_t deadline = now_ms() + BCAST_WAIT;
		while (wait_fd(fd, POLLIN, deadline, NULL, 0) == 1) {
			ssize_t r = recv(fd, dgram, 65536, 0);
			if (r <= 0 || frame_check(dgram, (size_t)r, &f) || f.n < 8)
				continue;             /* not a reply (e.g. our own request looped back) */
			pthread_mutex_lock(&g_lock);
			if (!buf_reserve(&s->bq, s->bq.len + 4 + f.n)) {
				buf_add(&s->bq, &f.n, 4);
				buf_add(&s->bq, f.payload, f.n);
				s->bq_n++;
				found++;
			}
			pthread_mutex_unlock(&g_lock);
		}
	}
	if (fd >= 0)
		close(fd);
	free(dgram);
	buf_free(&tx);
	put(s);
	return found > 0;
}

int BroadcastCount(int id) { return session_field(id, F_BQ, 0); }

void Broadcast_Popup_First_Data(int id, uint8_t **data, int *size)
{
	Session *s = get(id);
	if (!s) {
		hand_out(&g_none, data, size);
		return;
	}
	pthread_mutex_lock(&g_lock);
	s->bpop.len = 0;
	if (s->bq.len >= 4) {
		uint32_t n;
		memcpy(&n, s->bq.p, 4);
		buf_add(&s->bpop, s->bq.p + 4, n);
		s->bq.len -= 4 + n;
		memmove(s->bq.p, s->bq.p + 4 + n, s->bq.len);
		s->bq_n--;
	}
	hand_out(&s->bpop, data, size);
	pthread_mutex_unlock(&g_lock);
	put(s);
}

/* ---------------------------------------------------------------- monitoring */

static void peer_remove(Monitor *m, int i)
{
	pthread_mutex_lock(&g_lock);
	close(m->peers[i].fd);
	buf_free(&m->peers[i].rx);
	m->peers[i] = m->peers[--m->np];
	pthread_mutex_unlock(&g_lock);
}

/* Takes the complete frames out of a peer's buffer and queues their log records. */
static void peer_frames(Session *s, Peer *p)
{
	Frame f;
	for (;;) {
		size_t skip = 0;
		while (skip < p->rx.len && p->rx.p[skip] != 0x02)
			skip++;                       /* resynchronise on a start byte */
		if (skip) {
			p->rx.len -= skip;
			memmove(p->rx.p, p->rx.p + skip, p->rx.len);
		}
		if (p->rx.len < HDR)
			return;
		uint32_t n = get32(p->rx.p + 1);
		size_t len = HDR + (size_t)n + 1;
		if (n <= MAX_PAYLOAD && p->rx.len < len)
			return;
		if (n > MAX_PAYLOAD || frame_check(p->rx.p, len, &f)) {
			len = 1;                      /* bad frame: drop its start byte */
		} else if (f.status == CMD_LOG_OKU && f.n && f.n % LOG_REC == 0) {
			pthread_mutex_lock(&g_lock);
			for (uint32_t off = 0; off < f.n; off += LOG_REC) {
				memcpy(f.payload + off, &p->ip, 4);   /* network order: first octet first */
				buf_add(&s->logs, f.payload + off, LOG_REC);
			}
			pthread_mutex_unlock(&g_lock);
		}
		p->rx.len -= len;
		memmove(p->rx.p, p->rx.p + len, p->rx.len);
	}
}

static void *mon_thread(void *arg)
{
	Monitor *m = arg;
	struct pollfd *pfd = NULL;
	uint8_t tmp[4096];
	while (!__atomic_load_n(&m->stop, __ATOMIC_SEQ_CST)) {
		int np = m->np;
		struct pollfd *np_pfd = realloc(pfd, (size_t)(np + 1) * sizeof *pfd);
		if (!np_pfd)
			break;
		pfd = np_pfd;
		pfd[0] = (struct pollfd){ m->lfd, POLLIN, 0 };
		for (int i = 0; i < np; i++)
			pfd[i + 1] = (struct pollfd){ m->peers[i].fd, POLLIN, 0 };
		if (poll(pfd, (nfds_t)np + 1, 100) <= 0)
			continue;
		for (int i = np - 1; i >= 0; i--) {  /* downwards: removal swaps in the last peer */
			if (!pfd[i + 1].revents)
				continue;
			ssize_t r = recv(m->peers[i].fd, tmp, sizeof tmp, 0);
			if (r > 0 && !buf_add(&m->peers[i].rx, tmp, (size_t)r))
				peer_frames(m->s, &m->peers[i]);
			else if (r == 0 || (r < 0 && errno != EINTR))
				peer_remove(m, i);
		}
		if (pfd[0].revents & POLLIN) {
			struct sockaddr_in sa;
			socklen_t len = sizeof sa;
			int fd = accept4(m->lfd, (struct sockaddr *)&sa, &len, SOCK_CLOEXEC);
			if (fd < 0)
				continue;
			pthread_mutex_lock(&g_lock);
			Peer *p;
			if (m->np == m->cap && (p = realloc(m->peers, (size_t)(m->cap * 2 + 4) * sizeof *p))) {
				m->peers = p;
				m->cap = m->cap * 2 + 4;
			}
			if ((m->max > 0 && m->np >= m->max) || m->np == m->cap)
				close(fd);
			else
				m->peers[m->np++] = (Peer){ fd, sa.sin_addr.s_addr, { 0 } };
			pthread_mutex_unlock(&g_lock);
		}
	}
	free(pfd);
	while (m->np)
		peer_remove(m, m->np - 1);
	close(m->lfd);
	return NULL;
}

static void mon_stop(Session *s)
{
	pthread_mutex_lock(&g_lock);
	Monitor *m = s->mon;
	s->mon = NULL;
	pthread_mutex_unlock(&g_lock);
	if (!m)
		return;
	__atomic_store_n(&m->stop, 1, __ATOMIC_SEQ_CST);
	pthread_join(m->th, NULL);
	free(m->peers);
	free(m);
}

int MonitoringStart(int id, int port, int max_conn)
{
	Session *s = get(id);
	if (!s)
		return 0;
	struct sockaddr_in sa = { .sin_family = AF_INET, .sin_addr.s_addr = htonl(INADDR_ANY),
	                          .sin_port = htons((uint16_t)port) };
	int one = 1, ok = 0;
	Monitor *m = calloc(1, sizeof *m);
	int fd = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0);
	pthread_mutex_lock(&g_lock);
	int running = s->mon != NULL;
	pthread_mutex_unlock(&g_lock);
	if (m && fd >= 0 && !running && port > 0 && port <= 65535 &&
	    !setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one) &&
	    !bind(fd, (struct sockaddr *)&sa, sizeof sa) && !listen(fd, 16)) {
		m->s = s;
		m->lfd = fd;
		m->max = max_conn;            /* 0 or less: no limit (the demo passes 0) */
		pthread_mutex_lock(&g_lock);
		if (!s->mon && !pthread_create(&m->th, NULL, mon_thread, m)) {
			s->mon = m;
			ok = 1;
		}
		pthread_mutex_unlock(&g_lock);
	}
	if (!ok) {
		if (fd >= 0)
			close(fd);
		free(m);
	}
	put(s);
	return ok;
}

int MonitoringStop(int id)
{
	Session *s = get(id);
	if (s) {
		mon_stop(s);
		put(s);
	}
	return 1;
}

void MonitoringReadLogs(int id, uint8_t **data, int *size)
{
	Session *s = get(id);
	if (!s) {
		hand_out(&g_none, data, size);
		return;
	}
	pthread_mutex_lock(&g_lock);
	Buf t = s->logs_out;
	s->logs_out = s->logs;
	s->logs = t;
	s->logs.len = 0;
	hand_out(&s->logs_out, data, size);
	pthread_mutex_unlock(&g_lock);
	put(s);
}

/* Index of the connected peer with this IPv4 address, or -1. Caller holds g_lock. */
static int peer_find(Session *s, const char *ip)
{
	struct in_addr a;
	if (!s->mon || !ip || inet_pton(AF_INET, ip, &a) != 1)
		return -1;
	for (int i = 0; i < s->mon->np; i++)
		if (s->mon->peers[i].ip == a.s_addr)
			return i;
	return -1;
}

int MonitorSendBytes(int id, const char *ip, int dev, int cmd, const uint8_t *data, int size)
{
	Session *s = get(id);
	if (!s)
		return 0;
	Buf tx = { 0 };
	pthread_mutex_lock(&g_lock);
	int i = peer_find(s, ip);
	int fd = i < 0 ? -1 : dup(s->mon->peers[i].fd);   /* stays valid if the peer goes away */
	pthread_mutex_unlock(&g_lock);
	int ok = fd >= 0 &&
	         !frame_build(&tx, 0, dev, cmd, data, data && size > 0 ? (size_t)size : 0, 0, 0) &&
	         !send_all(fd, tx.p, tx.len);
	if (fd >= 0)
		close(fd);
	buf_free(&tx);
	put(s);
	return ok;
}

void MonitoringGetConnections(int id, uint8_t **data, int *size)
{
	Session *s = get(id);
	if (!s) {
		hand_out(&g_none, data, size);
		return;
	}
	pthread_mutex_lock(&g_lock);
	s->conns.len = 0;
	for (int i = 0; s->mon && i < s->mon->np; i++)
		buf_add(&s->conns, &s->mon->peers[i].ip, 4);
	hand_out(&s->conns, data, size);
	pthread_mutex_unlock(&g_lock);
	put(s);
}

int MonitoringConnected(int id, const char *ip)
{
	Session *s = get(id);
	if (!s)
		return 0;
	pthread_mutex_lock(&g_lock);
	int found = peer_find(s, ip) >= 0;
	pthread_mutex_unlock(&g_lock);
	put(s);
	return found;
}

/* ---------------------------------------------------------------- time */

/* Days since 1970-01-01 of a proleptic Gregorian date (era arithmetic, all integers). */
static int64_t days_from_civil(int64_t y, int64_t m, int64_t d)
{
	y -= m <= 2;
	int64_t era = (y >= 0 ? y : y - 399) / 400;
	int64_t yoe = y - era * 400;
	int64_t doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
	int64_t doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
	return era * 146097 + doe - 719468;
}

static void civil_from_days(int64_t z, int64_t *y, int64_t *m, int64_t *d)
{
	z += 719468;
	int64_t era = (z >= 0 ? z : z - 146096) / 146097;
	int64_t doe = z - era * 146097;
	int64_t yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
	int64_t doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
	int64_t mp = (5 * doy + 2) / 153;
	*d = doy - (153 * mp + 2) / 5 + 1;
	*m = mp < 10 ? mp + 3 : mp - 9;
	*y = yoe + era * 400 + (*m <= 2);
}

#define EPOCH_DAYS 10957              /* days_from_civil(2000, 1, 1) */

static uint32_t clamp32(int64_t v)
{
	return v < 0 ? 0 : v > UINT32_MAX ? UINT32_MAX : (uint32_t)v;
}

/* Minutes or seconds since 2000-01-01 00:00, clamped to the u32 range. */
static uint32_t since_epoch(int is_min, int64_t y, int64_t mo, int64_t d, int64_t h, int64_t mi,
                            int64_t s)
{
	int64_t days = days_from_civil(y, mo, d) - EPOCH_DAYS;
	return clamp32(is_min ? days * 1440 + h * 60 + mi : days * 86400 + h * 3600 + mi * 60 + s);
}

/* Splits seconds since the epoch into y, mo, d, h, mi, s; years past 9999 give all zeros. */
static void split_secs(uint64_t secs, int64_t v[6])
{
	const uint64_t limit = (uint64_t)(2932897 - EPOCH_DAYS) * 86400;   /* 10000-01-01 */
	memset(v, 0, 6 * sizeof *v);
	if (secs >= limit)
		return;
	civil_from_days((int64_t)(secs / 86400) + EPOCH_DAYS, &v[0], &v[1], &v[2]);
	v[3] = (int64_t)(secs % 86400 / 3600);
	v[4] = (int64_t)(secs % 3600 / 60);
	v[5] = (int64_t)(secs % 60);
}

void Encode_DateTime(uint32_t *value, int is_min, int is_time, uint32_t y, uint32_t mo, uint32_t d,
                     uint32_t h, uint32_t mi, uint32_t s, uint32_t ms)
{
	(void)ms;
	if (is_time)
		*value = is_min ? h * 60 + mi : h * 3600 + mi * 60 + s;
	else
		*value = since_epoch(is_min, y, mo, d, h, mi, s);
}

void Decode_DateTime(uint64_t value, uint32_t type, uint32_t *y, uint32_t *mo, uint32_t *d,
                     uint32_t *h, uint32_t *mi, uint32_t *s, uint32_t *ms)
{
	int64_t v[6] = { 0 };
	uint64_t secs = UINT64_MAX;
	*ms = 0;
	if (type == 0)
		secs = value;
	else if (type == 1 && value < UINT64_MAX / 60)
		secs = value * 60;
	else if (type == 2) {
		secs = value / 1000;
		*ms = (uint32_t)(value % 1000);
	}
	split_secs(secs, v);
	*y = (uint32_t)v[0];
	*mo = (uint32_t)v[1];
	*d = (uint32_t)v[2];
	*h = (uint32_t)v[3];
	*mi = (uint32_t)v[4];
	*s = (uint32_t)v[5];
}

void Encode_Lifetime(uint8_t **dst, int *size, int by, int bmo, int bd, int bh, int bmi,
                     int ey, int emo, int ed, int eh, int emi, int limit, int count)
{
	static __thread uint8_t lt[12];
	put32(lt, since_epoch(1, by, bmo, bd, bh, bmi, 0));
	put32(lt + 4, since_epoch(1, ey, emo, ed, eh, emi, 0));
	put16(lt + 8, (uint32_t)limit);
	put16(lt + 10, (uint32_t)count);
	*dst = lt;
	*size = sizeof lt;
}

void Decode_Lifetime(const uint8_t *src, int *by, int *bmo, int *bd, int *bh, int *bmi,
                     int *ey, int *emo, int *ed, int *eh, int *emi, int *limit, int *count)
{
	static const uint8_t zero[12];
	int *out[10] = { by, bmo, bd, bh, bmi, ey, emo, ed, eh, emi };
	int64_t v[6];
	if (!src)
		src = zero;
	for (int k = 0; k < 2; k++) {
		split_secs((uint64_t)get32(src + 4 * k) * 60, v);
		for (int i = 0; i < 5; i++)
			*out[5 * k + i] = (int)v[i];
	}
	*limit = (int)get16(src + 8);
	*count = (int)get16(src + 10);
}
