/*
 * Stand-in for the vendor's device/media SDK "Streamplay\libmcs8_devsdk.dll" (MCS8_LIBDEVSDK_API_*),
 * as declared in Client.Devices.MCS8 SDK/Client.Devices.MCS8.SDK.cs (libdevsdk) and Client.TaltaNia libdevsdk.dll.cs.
 *
 * Transport (also in PROTOCOL.md): the real SDK speaks WebSocket "json_msg" to the platform; this one
 * opens one plain TCP connection per instance (gateway or media) to host:port of the url it is given
 * ("tcp://h:p", "ws://h:p/...", "h:p"; port 7711 when missing).  Every message, both ways, is a frame:
 *     4-byte big-endian length of the body, then the body = one compact UTF-8 JSON object.
 * SendMsg sends the caller's JSON unchanged.  Requests the SDK makes itself (login, logout, room calls)
 * carry negative ids; their replies are turned into the SDK's own events.  Every other frame from the
 * server (replies to the caller's requests, pushes) goes to the message callback as COMMAND_MSG.
 * Callbacks run on the instance's reader thread (or the FTP worker thread).
 *
 * FTP: there is no FTP server here; an upload copies the real file into $MCS8_FTP_ROOT/<path>/<name>
 * (default /tmp/mcs8_ftp), with progress and completion through the callback.
 *
 * Media (InputVideo/InputAudio, SetStreamCB) carries no data: there is no media engine.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <errno.h>
#include <unistd.h>
#include <pthread.h>
#include <time.h>
#include <sys/types.h>
#include <sys/stat.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <netdb.h>
#include <fcntl.h>
#include <poll.h>
#include <dlfcn.h>

#define API __attribute__((visibility("default")))

typedef int (*msg_cb)(int type, const char *msg, int len, intptr_t l1, intptr_t l2);
typedef int (*stream_cb)(void *pdata, int len, unsigned ts, int streamType, int subtype, unsigned ssrc,
                         const char *encoding_name, int l1, int l2);

/* SDKDef.eDEV_SDK_MSG */
enum {
    CONNECT2CORE_SUC = 0x10001, CONNECT2CORE_EXIT, CONNECT2CORE_FAILED,
    CONNECT2MEDIA_SUC, CONNECT2MEDIA_EXIT, CONNECT2MEDIA_FAILED,
    LOGIN_SUCCESS, LOGIN_FAILED, COMMAND_MSG,
    UPLOAD_FILE_FAILED = 0x10011, UPLOAD_FILE_COMPLETED, UPLOAD_FILE_PROGRESS,
    DOWNLOAD_FILE_FAILED = 0x10016, DOWNLOAD_FILE_COMPLETED, DOWNLOAD_FILE_PROGRESS,
    ROOM_INFO, JOIN_ROOM_SUC, JOIN_ROOM_FAILED, START_VIDEO, CREATE_VIDEO_ERR,
    CREATE_CUSTOMER_SUC = 0x10020, CREATE_CUSTOMER_FAILED, LEAVE_ROOM_SUC, LEAVE_ROOM_FAILED,
    SPEAKER_ALLOW = 0x10026, SPEAKER_FORBIDDEN, FTP_FILE_LIST, FTP_FILE_CONTINUE_TRANSMIT
};

/* SDKDef.VideoInfo / AudioInfo, passed by value */
typedef struct { int bValid, payload_type; char encoding_name[32]; int clock_rate, nfps, width, height;
                 unsigned char track[1024]; int framecount, streamType; } VideoInfo;
typedef struct { int bValid, payload_type, type; unsigned char track[1024]; char encoding_name[32];
                 int clock_rate, channel; } AudioInfo;
/* SDKDef.TransportFileInfo */
typedef struct { uint32_t fileSize, offset; char fileFullName[128]; char ftpFullName[128]; } TransportFileInfo;

#define MAXH 256
enum { ST_NONE = 0, ST_CONNECTING = 1, ST_UP = 2, ST_DOWN = 3 };

typedef struct {
    int used, media, fd, state, closing, started, selfrel;
    char host[256], port[16];
    msg_cb cb; intptr_t l1, l2;
    stream_cb scb; intptr_t sl1, sl2;
    pthread_t th;
    pthread_mutex_t wlk;
    VideoInfo vi; AudioInfo ai;
    long long audio_bytes, video_bytes;
} Inst;

static Inst g_inst[MAXH];
static pthread_mutex_t g_lk = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_cv = PTHREAD_COND_INITIALIZER;

/* requests the SDK made itself, by (negative) id */
typedef struct { int id, okt, failt, whole_ok, whole_fail; } Pend;
static Pend g_pend[128];
static int g_next_id = 0;

static Inst *get(intptr_t h) { return (h > 0 && h < MAXH && g_inst[h].used) ? &g_inst[h] : NULL; }

static int alloc_inst(int media)
{
    pthread_mutex_lock(&g_lk);
    for (int i = 1; i < MAXH; i++)
        if (!g_inst[i].used) {
            Inst *p = &g_inst[i];
            memset(p, 0, sizeof *p);
            p->used = 1; p->media = media; p->fd = -1;
            pthread_mutex_init(&p->wlk, NULL);
            pthread_mutex_unlock(&g_lk);
            return i;
        }
    pthread_mutex_unlock(&g_lk);
    return 0;
}

static void emit(Inst *p, int type, const char *msg, int len)
{
    msg_cb cb = p->cb;
    if (cb) cb(type, msg ? msg : "", msg ? len : 0, p->l1, p->l2);
}

/* ---- tiny JSON helpers: find a top-level key's value in an object ---- */
static const char *skip_ws(const char *s) { while (*s == ' ' || *s == '\t' || *s == '\r' || *s == '\n') s++; return s; }
static const char *skip_value(const char *s)
{
    s = skip_ws(s);
    if (*s == '"') { for (s++; *s && *s != '"'; s++) if (*s == '\\' && s[1]) s++; return *s ? s + 1 : s; }
    if (*s == '{' || *s == '[') {
        int depth = 0;
        for (; *s; s++) {
            if (*s == '"') { for (s++; *s && *s != '"'; s++) if (*s == '\\' && s[1]) s++; if (!*s) return s; }
            else if (*s == '{' || *s == '[') depth++;
            else if ((*s == '}' || *s == ']') && --depth == 0) return s + 1;
        }
        return s;
    }
    while (*s && *s != ',' && *s != '}' && *s != ']') s++;
    return s;
}
static const char *json_get(const char *js, const char *key, int *vlen)
{
    size_t kl = strlen(key);
    const char *s = skip_ws(js);
    if (*s != '{') return NULL;
    s++;
    for (;;) {
        s = skip_ws(s);
        if (*s != '"') return NULL;
        const char *k = s + 1, *ke = skip_value(s);
        s = skip_ws(ke);
        if (*s != ':') return NULL;
        const char *v = skip_ws(s + 1), *ve = skip_value(v);
        if ((size_t)(ke - 1 - k) == kl && !strncmp(k, key, kl)) {
            while (ve > v && (ve[-1] == ' ' || ve[-1] == '\n' || ve[-1] == '\r' || ve[-1] == '\t')) ve--;
            *vlen = (int)(ve - v);
            return v;
        }
        s = skip_ws(ve);
        if (*s != ',') return NULL;
        s++;
    }
}
static void json_esc(char *out, size_t cap, const char *in)
{
    size_t o = 0;
    for (; in && *in && o + 7 < cap; in++) {
        unsigned char c = (unsigned char)*in;
        if (c == '"' || c == '\\') { out[o++] = '\\'; out[o++] = c; }
        else if (c < 0x20) o += snprintf(out + o, cap - o, "\\u%04x", c);
        else out[o++] = c;
    }
    out[o] = 0;
}

/* ---- framing ---- */
static int send_all(int fd, const void *b, size_t n)
{
    const char *p = b;
    while (n) {
        ssize_t k = send(fd, p, n, MSG_NOSIGNAL);
        if (k < 0 && errno == EINTR) continue;
        if (k <= 0) return -1;
        p += k; n -= (size_t)k;
    }
    return 0;
}
/* Mono waits at exit for every thread that ever called back into it, so the reader threads stop
 * when the hosting runtime shuts down (checked twice a second; absent outside Mono). */
static int runtime_exiting(void)
{
    static int (*f)(void);
    static int looked;
    if (!looked) { f = (int (*)(void))dlsym(RTLD_DEFAULT, "mono_runtime_is_shutting_down"); looked = 1; }
    return f && f();
}

static int recv_all(int fd, void *b, size_t n)
{
    char *p = b;
    while (n) {
        struct pollfd pf = { fd, POLLIN, 0 };
        int r = poll(&pf, 1, 500);
        if (r == 0 || (r < 0 && errno == EINTR)) { if (runtime_exiting()) return -1; continue; }
        if (r < 0) return -1;
        ssize_t k = recv(fd, p, n, 0);
        if (k < 0 && errno == EINTR) continue;
        if (k <= 0) return -1;
        p += k; n -= (size_t)k;
    }
    return 0;
}

/* waits (up to 5 s) for the connection to come up, then sends one frame */
static int send_frame(Inst *p, const char *body, size_t len)
{
    struct timespec t; clock_gettime(CLOCK_REALTIME, &t); t.tv_sec += 5;
    pthread_mutex_lock(&g_lk);
    while (p->used && p->state == ST_CONNECTING && pthread_cond_timedwait(&g_cv, &g_lk, &t) == 0) {}
    int ok = p->used && p->state == ST_UP;
    int fd = p->fd;
    pthread_mutex_unlock(&g_lk);
    if (!ok) return -1;
    unsigned char hdr[4] = { (unsigned char)(len >> 24), (unsigned char)(len >> 16), (unsigned char)(len >> 8), (unsigned char)len };
    pthread_mutex_lock(&p->wlk);
    int r = (send_all(fd, hdr, 4) == 0 && send_all(fd, body, len) == 0) ? 0 : -1;
    pthread_mutex_unlock(&p->wlk);
    return r;
}

/* a request of the SDK's own: negative id, reply mapped to okt/failt (0 = no event) */
static int sdk_request(Inst *p, const char *method, const char *data, int okt, int failt, int whole_ok, int whole_fail)
{
    if (!p) return -1;
    pthread_mutex_lock(&g_lk);
    int id = --g_next_id;
    if (g_next_id < -1000000000) g_next_id = 0;
    g_pend[(-id) % 128] = (Pend){ id, okt, failt, whole_ok, whole_fail };
    pthread_mutex_unlock(&g_lk);
    size_t n = strlen(method) + strlen(data) + 64;
    char *b = malloc(n);
    int len = snprintf(b, n, "{\"request\":true,\"id\":%d,\"method\":\"%s\",\"data\":%s}", id, method, data);
    int r = send_frame(p, b, (size_t)len);
    free(b);
    return r;
}

static void dispatch(Inst *p, char *body, int len)
{
    int vl;
    const char *v = json_get(body, "response", &vl);
    const char *idv = json_get(body, "id", &vl);
    if (v && !strncmp(v, "true", 4) && idv && *idv == '-') {
        int id = atoi(idv);
        pthread_mutex_lock(&g_lk);
        Pend pe = g_pend[(-id) % 128];
        if (pe.id == id) g_pend[(-id) % 128].id = 0;
        pthread_mutex_unlock(&g_lk);
        if (pe.id != id) return;
        const char *okv = json_get(body, "ok", &vl);
        int ok = okv && !strncmp(okv, "true", 4);
        int type = ok ? pe.okt : pe.failt, whole = ok ? pe.whole_ok : pe.whole_fail;
        if (!type) return;
        if (whole) { emit(p, type, body, len); return; }
        const char *d = json_get(body, "data", &vl);
        if (!d) { d = "null"; vl = 4; }
        char *dc = malloc((size_t)vl + 1);
        memcpy(dc, d, (size_t)vl); dc[vl] = 0;
        emit(p, type, dc, vl);
        free(dc);
        return;
    }
    emit(p, COMMAND_MSG, body, len);
}

/* connect with a 5 s limit, so an unreachable address fails (and Release returns) in time */
static int connect_to(int fd, const struct sockaddr *sa, socklen_t sl)
{
    int fl = fcntl(fd, F_GETFL, 0);
    fcntl(fd, F_SETFL, fl | O_NONBLOCK);
    int r = connect(fd, sa, sl);
    if (r != 0 && errno == EINPROGRESS) {
        struct pollfd pf = { fd, POLLOUT, 0 };
        int err = 0; socklen_t el = sizeof err;
        r = (poll(&pf, 1, 5000) == 1 && getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &el) == 0 && err == 0) ? 0 : -1;
    }
    fcntl(fd, F_SETFL, fl);
    return r;
}

static void *reader(void *arg)
{
    intptr_t h = (intptr_t)arg;
    Inst *p = &g_inst[h];
    struct addrinfo hints = { 0 }, *ai = NULL;
    hints.ai_family = AF_UNSPEC; hints.ai_socktype = SOCK_STREAM;
    int fd = -1;
    if (getaddrinfo(p->host, p->port, &hints, &ai) == 0) {
        for (struct addrinfo *a = ai; a && fd < 0; a = a->ai_next) {
            fd = socket(a->ai_family, a->ai_socktype, a->ai_protocol);
            if (fd >= 0 && connect_to(fd, a->ai_addr, a->ai_addrlen) != 0) { close(fd); fd = -1; }
        }
        freeaddrinfo(ai);
    }
    pthread_mutex_lock(&g_lk);
    if (p->closing && fd >= 0) { close(fd); fd = -1; }
    p->fd = fd;
    p->state = fd >= 0 ? ST_UP : ST_DOWN;
    pthread_cond_broadcast(&g_cv);
    pthread_mutex_unlock(&g_lk);
    if (fd < 0) {
        if (!p->closing) emit(p, p->media ? CONNECT2MEDIA_FAILED : CONNECT2CORE_FAILED, NULL, 0);
        goto out;
    }
    int one = 1;
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    emit(p, p->media ? CONNECT2MEDIA_SUC : CONNECT2CORE_SUC, NULL, 0);
    while (!p->selfrel) {
        unsigned char hdr[4];
        if (recv_all(fd, hdr, 4)) break;
        uint32_t n = (uint32_t)hdr[0] << 24 | (uint32_t)hdr[1] << 16 | (uint32_t)hdr[2] << 8 | hdr[3];
        if (n > (16u << 20)) break;
        char *body = malloc(n + 1);
        if (recv_all(fd, body, n)) { free(body); break; }
        body[n] = 0;
        dispatch(p, body, (int)n);
        free(body);
    }
    pthread_mutex_lock(&g_lk);
    p->state = ST_DOWN;
    pthread_cond_broadcast(&g_cv);
    pthread_mutex_unlock(&g_lk);
    if (!p->closing && !runtime_exiting()) emit(p, p->media ? CONNECT2MEDIA_EXIT : CONNECT2CORE_EXIT, NULL, 0);
out:
    if (p->selfrel) {   /* released from its own callback: the slot is freed here */
        pthread_mutex_lock(&g_lk);
        if (fd >= 0) close(fd);
        p->fd = -1; p->used = 0; p->state = ST_NONE;
        pthread_mutex_unlock(&g_lk);
    }
    return NULL;
}

static void parse_url(Inst *p, const char *url)
{
    const char *s = url ? url : "";
    const char *sch = strstr(s, "://");
    if (sch) s = sch + 3;
    const char *end = s + strcspn(s, "/?");
    const char *colon = NULL;
    for (const char *c = s; c < end; c++) if (*c == ':') colon = c;
    size_t hl = (size_t)((colon ? colon : end) - s);
    if (hl >= sizeof p->host) hl = sizeof p->host - 1;
    memcpy(p->host, s, hl); p->host[hl] = 0;
    if (!p->host[0]) strcpy(p->host, "127.0.0.1");
    if (colon && end - colon - 1 > 0 && end - colon - 1 < (long)sizeof p->port) {
        memcpy(p->port, colon + 1, (size_t)(end - colon - 1)); p->port[end - colon - 1] = 0;
    } else strcpy(p->port, "7711");
}

static int start_inst(intptr_t h, const char *url, msg_cb cb, intptr_t l1, intptr_t l2)
{
    Inst *p = get(h);
    if (!p || p->started) return -1;
    if (url) parse_url(p, url);
    if (cb) { p->cb = cb; p->l1 = l1; p->l2 = l2; }
    p->state = ST_CONNECTING;
    p->started = 1;
    if (pthread_create(&p->th, NULL, reader, (void *)h)) { p->state = ST_DOWN; p->started = 0; return -1; }
    return 0;
}

static void release_inst(intptr_t h)
{
    Inst *p = get(h);
    if (!p) return;
    pthread_mutex_lock(&g_lk);
    p->closing = 1;
    if (p->fd >= 0) shutdown(p->fd, SHUT_RDWR);
    pthread_mutex_unlock(&g_lk);
    if (p->started && pthread_equal(p->th, pthread_self())) {
        p->selfrel = 1;
        pthread_detach(p->th);
        return;
    }
    if (p->started) pthread_join(p->th, NULL);
    pthread_mutex_lock(&g_lk);
    if (p->fd >= 0) close(p->fd);
    p->fd = -1; p->used = 0; p->state = ST_NONE;
    pthread_cond_broadcast(&g_cv);
    pthread_mutex_unlock(&g_lk);
}

/* ================= session ================= */
API int MCS8_LIBDEVSDK_API_Init(void) { return 0; }
API void MCS8_LIBDEVSDK_API_Uninit(void) { for (int i = 1; i < MAXH; i++) release_inst(i); }

API intptr_t MCS8_LIBDEVSDK_API_CreateMediaInstanceWithCB(intptr_t *ph, const char *url, msg_cb cb, int l1, int l2)
{
    int h = alloc_inst(1);
    if (h && start_inst(h, url, cb, l1, l2)) { release_inst(h); h = 0; }
    if (ph) *ph = h;
    return h;
}

API int MCS8_LIBDEVSDK_API_JoinRoom(intptr_t h, const char *roomName);

API void MCS8_LIBDEVSDK_API_ReleaseMediaInstance(intptr_t h) { release_inst(h); }

API int MCS8_LIBDEVSDK_API_Login(intptr_t h, const char *user, const char *pwd);

API int MCS8_LIBDEVSDK_API_CreateGatewayInstanceWithCB(int *ph, const char *url, msg_cb cb, int l1, int l2)
{
    int h = alloc_inst(0);
    if (h && start_inst(h, url, cb, l1, l2)) { release_inst(h); h = 0; }
    if (ph) *ph = h;
    return h ? 0 : -1;
}

API void MCS8_LIBDEVSDK_API_ReleaseGatewayInstance(intptr_t h) { release_inst(h); }

API int MCS8_LIBDEVSDK_API_GetConnectState(intptr_t h)
{
    pthread_mutex_lock(&g_lk);
    Inst *p = get(h);
    int s = p ? p->state : ST_NONE;
    pthread_mutex_unlock(&g_lk);
    return s;
}

API int MCS8_LIBDEVSDK_API_SendMsg(intptr_t h, const char *msg, int len)
{
    (void)len; /* the caller passes a character count; the marshalled string is UTF-8 */
    Inst *p = get(h);
    if (!p || !msg) return -1;
    return send_frame(p, msg, strlen(msg));
}

API int MCS8_LIBDEVSDK_API_Login(intptr_t h, const char *user, const char *pwd)
{
    char u[256], pw[256], data[600];
    json_esc(u, sizeof u, user); json_esc(pw, sizeof pw, pwd);
    snprintf(data, sizeof data, "{\"userName\":\"%s\",\"password\":\"%s\"}", u, pw);
    return sdk_request(get(h), "login", data, LOGIN_SUCCESS, LOGIN_FAILED, 0, 1);
}

API int MCS8_LIBDEVSDK_API_Logout(intptr_t h) { return sdk_request(get(h), "logout", "null", 0, 0, 0, 0); }

API int MCS8_LIBDEVSDK_API_ApplyTalk(intptr_t h)
{ return sdk_request(get(h), "applyTalk", "null", SPEAKER_ALLOW, SPEAKER_FORBIDDEN, 0, 0); }

/* ================= media rooms ================= */
static int room_req(intptr_t h, const char *method, const char *room, int okt, int failt, int whole)
{
    char r[512], data[600];
    json_esc(r, sizeof r, room);
    snprintf(data, sizeof data, "{\"roomId\":\"%s\"}", r);
    return sdk_request(get(h), method, data, okt, failt, whole, whole);
}

API int MCS8_LIBDEVSDK_API_QueryRoom(intptr_t h, const char *roomName) { return room_req(h, "queryRoom", roomName, ROOM_INFO, ROOM_INFO, 1); }
API int MCS8_LIBDEVSDK_API_JoinRoom(intptr_t h, const char *roomName) { return room_req(h, "joinRoom", roomName, JOIN_ROOM_SUC, JOIN_ROOM_FAILED, 0); }
API void MCS8_LIBDEVSDK_API_LeaveRoom(intptr_t h) { sdk_request(get(h), "leaveRoom", "{}", LEAVE_ROOM_SUC, LEAVE_ROOM_FAILED, 0, 0); }
API int MCS8_LIBDEVSDK_API_CreateCustomer(intptr_t h, const char *roomName) { return room_req(h, "createConsumer", roomName, CREATE_CUSTOMER_SUC, CREATE_CUSTOMER_FAILED, 0); }
API int MCS8_LIBDEVSDK_API_CreateProducer(intptr_t h, const char *roomName) { return room_req(h, "createProducer", roomName, START_VIDEO, CREATE_VIDEO_ERR, 0); }

API int MCS8_LIBDEVSDK_API_CloseProducer(intptr_t h) { return sdk_request(get(h), "closeProducer", "{}", 0, 0, 0, 0); }
API int MCS8_LIBDEVSDK_API_CloseProducerEx(intptr_t h, int hProducer) { (void)hProducer; return MCS8_LIBDEVSDK_API_CloseProducer(h); }
API int MCS8_LIBDEVSDK_API_CloseCustomer(intptr_t h) { return sdk_request(get(h), "closeConsumer", "{}", 0, 0, 0, 0); }

API void MCS8_LIBDEVSDK_API_PauseProducer(intptr_t h, int bPause, int pauseAudioOrVideo)
{
    static const char *kinds[] = { "audio", "video", "all" };
    char data[64];
    snprintf(data, sizeof data, "{\"kind\":\"%s\"}", kinds[pauseAudioOrVideo >= 0 && pauseAudioOrVideo < 3 ? pauseAudioOrVideo : 2]);
    sdk_request(get(h), bPause ? "pauseProducer" : "resumeProducer", data, 0, 0, 0, 0);
}

API void MCS8_LIBDEVSDK_API_PauseCustomer(intptr_t h, const char *customerId, int bPause)
{
    char c[256], data[300];
    json_esc(c, sizeof c, customerId);
    snprintf(data, sizeof data, "{\"consumerId\":\"%s\"}", c);
    sdk_request(get(h), bPause ? "pauseConsumer" : "resumeConsumer", data, 0, 0, 0, 0);
}

API void MCS8_LIBDEVSDK_API_SetVideoInfo(intptr_t h, VideoInfo vi) { Inst *p = get(h); if (p) p->vi = vi; }
API void MCS8_LIBDEVSDK_API_SetAudioInfo(intptr_t h, AudioInfo ai) { Inst *p = get(h); if (p) p->ai = ai; }

/* no media engine: the data is only counted */
API int MCS8_LIBDEVSDK_API_InputVideo(intptr_t h, const unsigned char *d, int len, int64_t ts, int isIframe)
{ (void)d; (void)ts; (void)isIframe; Inst *p = get(h); if (!p) return -1; p->video_bytes += len; return 0; }
API int MCS8_LIBDEVSDK_API_InputAudio(intptr_t h, const unsigned char *d, int len, int64_t ts)
{ (void)d; (void)ts; Inst *p = get(h); if (!p) return -1; p->audio_bytes += len; return 0; }
API int MCS8_LIBDEVSDK_API_InputVideoEx(intptr_t h, int hProducer, const unsigned char *d, int len, uint64_t ts, int isIframe)
{ (void)hProducer; return MCS8_LIBDEVSDK_API_InputVideo(h, d, len, (int64_t)ts, isIframe); }
API int MCS8_LIBDEVSDK_API_InputAudioEx(intptr_t h, int hProducer, const unsigned char *d, int len, uint64_t ts)
{ (void)hProducer; return MCS8_LIBDEVSDK_API_InputAudio(h, d, len, (int64_t)ts); }

API void MCS8_LIBDEVSDK_API_SetStreamCB(intptr_t h, stream_cb cb, intptr_t l1, intptr_t l2)
{ Inst *p = get(h); if (p) { p->scb = cb; p->sl1 = l1; p->sl2 = l2; } }

/* ================= FTP (local folder) ================= */
typedef struct {
    char src[1024], dst[1024], ftpname[512];
    msg_cb cb; intptr_t l1, l2;
} Xfer;

static int g_xnext = 0;

static const char *ftp_root(void) { const char *r = getenv("MCS8_FTP_ROOT"); return r && *r ? r : "/tmp/mcs8_ftp"; }

static void mkdirs(const char *path)
{
    char b[1024];
    snprintf(b, sizeof b, "%s", path);
    for (char *s = b + 1; *s; s++)
        if (*s == '/') { *s = 0; mkdir(b, 0777); *s = '/'; }
}

/* "/a/b/name" from dir and name, with no doubled slashes */
static void ftp_path(char *out, size_t cap, const char *dir, const char *name)
{
    char t[1024];
    snprintf(t, sizeof t, "/%s/%s", dir ? dir : "", name ? name : "");
    size_t o = 0;
    for (char *s = t; *s && o + 1 < cap; s++) {
        char c = *s == '\\' ? '/' : *s;
        if (c == '/' && o && out[o - 1] == '/') continue;
        out[o++] = c;
    }
    out[o] = 0;
}

static const char *base_name(const char *p)
{
    const char *b = p;
    for (; *p; p++) if (*p == '/' || *p == '\\') b = p + 1;
    return b;
}

static void slashes(char *s) { for (; *s; s++) if (*s == '\\') *s = '/'; }

static void xcb(Xfer *x, int type, const void *msg, int len)
{ if (x->cb) x->cb(type, msg, len, x->l1, x->l2); }

/* copies the file into the FTP folder, resuming a shorter copy there if the caller says so */
static void *xfer_run(void *arg)
{
    Xfer *x = arg;
    FILE *in = fopen(x->src, "rb"), *out = NULL;
    struct stat st;
    long long size = (in && fstat(fileno(in), &st) == 0) ? (long long)st.st_size : -1, off = 0;
    const char *err = NULL;
    if (!in) err = "open source file failed";
    else {
        mkdirs(x->dst);
        struct stat ds;
        if (stat(x->dst, &ds) == 0 && ds.st_size > 0 && ds.st_size < size
            && x->cb && x->cb(FTP_FILE_CONTINUE_TRANSMIT, x->ftpname, (int)strlen(x->ftpname), x->l1, x->l2) == 1) {
            off = ds.st_size;
            out = fopen(x->dst, "ab");
            fseeko(in, (off_t)off, SEEK_SET);
        } else out = fopen(x->dst, "wb");
        if (!out) err = "create destination file failed";
    }
    TransportFileInfo ti;
    memset(&ti, 0, sizeof ti);
    snprintf(ti.fileFullName, sizeof ti.fileFullName, "%.127s", x->src);
    snprintf(ti.ftpFullName, sizeof ti.ftpFullName, "%.127s", x->ftpname);
    ti.fileSize = (uint32_t)size;
    char buf[65536];
    int lastpct = -1;
    while (!err) {
        size_t n = fread(buf, 1, sizeof buf, in);
        if (n && fwrite(buf, 1, n, out) != n) { err = "write failed"; break; }
        off += (long long)n;
        int pct = size > 0 ? (int)(off * 100 / size) : 100;
        if (pct != lastpct) {
            lastpct = pct;
            ti.offset = (uint32_t)off;
            xcb(x, UPLOAD_FILE_PROGRESS, &ti, (int)sizeof ti);
        }
        if (n == 0) { if (ferror(in)) err = "read failed"; break; }
    }
    if (in) fclose(in);
    if (out && fclose(out) && !err) err = "write failed";
    if (err) xcb(x, UPLOAD_FILE_FAILED, err, (int)strlen(err));
    else xcb(x, UPLOAD_FILE_COMPLETED, x->ftpname, (int)strlen(x->ftpname));
    free(x);
    return NULL;
}

API unsigned MCS8_LIBDEVSDK_API_UploadFileContinueTransmit(int type, const char *file, const char *pathOrDevid, const char *ftpName,
                                                           const char *ip, int port, const char *usr, const char *pwd,
                                                           msg_cb cb, intptr_t l1, intptr_t l2)
{
    (void)type; (void)ip; (void)port; (void)usr; (void)pwd;
    if (!file) return 0;
    Xfer *x = calloc(1, sizeof *x);
    x->cb = cb; x->l1 = l1; x->l2 = l2;
    ftp_path(x->ftpname, sizeof x->ftpname, pathOrDevid, ftpName && *ftpName ? ftpName : base_name(file));
    snprintf(x->src, sizeof x->src, "%s", file);
    snprintf(x->dst, sizeof x->dst, "%s%s", ftp_root(), x->ftpname);
    slashes(x->src);
    pthread_mutex_lock(&g_lk);
    unsigned id = (unsigned)++g_xnext;
    if (g_xnext >= 0x7fffffff) g_xnext = 0;
    pthread_mutex_unlock(&g_lk);
    pthread_t t;
    if (pthread_create(&t, NULL, xfer_run, x)) { free(x); return 0; }
    pthread_detach(t);
    return id;
}

