/*
 * Stand-in for the vendor's MP4 writer "Streamplay\libmp4wite.dll" behind Client.Comm.Mp4Wite
 * (Client.Comm MP4/Mp4Wite.cs: LIB_MP4_Create, SetVideoInfoEx, SetAudioInfoEx, SetInputAudioType, WriteFile, CloseFile),
 * used by Client.Devices.MCS8 RecordMp4 (local recording) and Client.FileManage Mp4Writer (GB28181 download).
 *
 * It writes a real MP4 file: ftyp, one mdat filled as frames arrive, and the moov (sample tables) at close.
 * Video (dataType 1): Annex-B H.264 or H.265 access units; parameter sets go into avcC/hvcC, the other NAL
 * units are stored length-prefixed; timestamps are in the video timescale given to SetVideoInfoEx.
 * Audio (dataType 2): G.711 A-law/mu-law or 16-bit PCM, stored as uncompressed audio ('alaw', 'ulaw', 'sowt').
 * SetInputAudioType(3): the input frames are already coded in the SetAudioInfoEx format (the callers set it when
 * the stream's audio is PCMA, and count the audio timestamp in bytes); otherwise the input is 16-bit PCM,
 * which is coded to that format here.  AAC is not stored.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define API __attribute__((visibility("default")))

enum { A_PCM = 10, A_PCMA = 11, A_PCMU = 12, A_AAC = 13 };

typedef struct { uint64_t off; uint32_t size; int64_t ts; int key; } Sample;
typedef struct { Sample *s; size_t n, cap; } Track;

typedef struct {
    FILE *f;
    uint64_t pos;
    int vscale, fps, width, height, hevc;
    int arate, achan, atype, ain;
    unsigned char ps[3][512]; int psl[3];   /* H.264: -, SPS, PPS; H.265: VPS, SPS, PPS */
    Track v, a;
} Mp4;

typedef struct { unsigned char *b; size_t n, cap; } Buf;

static void put(Buf *b, const void *d, size_t n)
{
    if (b->n + n > b->cap) { b->cap = (b->n + n) * 2 + 256; b->b = realloc(b->b, b->cap); }
    memcpy(b->b + b->n, d, n); b->n += n;
}
static void p8(Buf *b, unsigned v) { unsigned char c = (unsigned char)v; put(b, &c, 1); }
static void p16(Buf *b, unsigned v) { p8(b, v >> 8); p8(b, v); }
static void p32(Buf *b, uint32_t v) { p16(b, v >> 16); p16(b, v & 0xffff); }
static void p64(Buf *b, uint64_t v) { p32(b, (uint32_t)(v >> 32)); p32(b, (uint32_t)v); }
static void pz(Buf *b, size_t n) { while (n--) p8(b, 0); }
static size_t box(Buf *b, const char *type) { size_t at = b->n; p32(b, 0); put(b, type, 4); return at; }
static size_t fbox(Buf *b, const char *type, int version, uint32_t flags) { size_t at = box(b, type); p32(b, (uint32_t)version << 24 | flags); return at; }
static void end(Buf *b, size_t at)
{
    uint32_t n = (uint32_t)(b->n - at);
    b->b[at] = (unsigned char)(n >> 24); b->b[at + 1] = (unsigned char)(n >> 16); b->b[at + 2] = (unsigned char)(n >> 8); b->b[at + 3] = (unsigned char)n;
}
static void matrix(Buf *b) { p32(b, 0x10000); p32(b, 0); p32(b, 0); p32(b, 0); p32(b, 0x10000); p32(b, 0); p32(b, 0); p32(b, 0); p32(b, 0x40000000); }

static void add(Track *t, uint64_t off, uint32_t size, int64_t ts, int key)
{
    if (t->n == t->cap) { t->cap = t->cap ? t->cap * 2 : 1024; t->s = realloc(t->s, t->cap * sizeof *t->s); }
    t->s[t->n++] = (Sample){ off, size, ts, key };
}

static int wr(Mp4 *m, const void *d, size_t n)
{
    if (fwrite(d, 1, n, m->f) != n) return -1;
    m->pos += n;
    return 0;
}

/* G.711 coders for 16-bit input */
static unsigned char alaw(int16_t pcm)
{
    int s = pcm >> 3, mask = s >= 0 ? 0xD5 : 0x55, seg = 0;
    if (s < 0) s = -s - 1;
    if (s > 0xFFF) s = 0xFFF;
    while (seg < 7 && s >= (0x20 << seg)) seg++;
    int v = seg ? (seg << 4) | ((s >> seg) & 0x0F) : s >> 1;
    return (unsigned char)(v ^ mask);
}
static unsigned char ulaw(int16_t pcm)
{
    int s = pcm, mask = 0xFF, seg = 0;
    if (s < 0) { s = -s; mask = 0x7F; }
    s += 0x84;
    if (s > 0x7FFF) s = 0x7FFF;
    while (seg < 7 && s >= (0x100 << seg)) seg++;
    return (unsigned char)(((seg << 4) | ((s >> (seg + 3)) & 0x0F)) ^ mask);
}

API void *LIB_MP4_Create(const char *outPath, int flag)
{
    (void)flag;
    if (!outPath) return NULL;
    char path[1024];
    snprintf(path, sizeof path, "%s", outPath);
    for (char *s = path; *s; s++) if (*s == '\\') *s = '/';
    Mp4 *m = calloc(1, sizeof *m);
    if (!(m->f = fopen(path, "wb"))) { free(m); return NULL; }
    m->vscale = 90000; m->fps = 25; m->arate = 8000; m->achan = 1; m->atype = A_PCMA;
    static const unsigned char head[40] = { 0, 0, 0, 32, 'f', 't', 'y', 'p', 'i', 's', 'o', 'm', 0, 0, 2, 0,
        'i', 's', 'o', 'm', 'i', 's', 'o', '2', 'a', 'v', 'c', '1', 'm', 'p', '4', '1',
        0, 0, 0, 1, 'm', 'd', 'a', 't' }; /* + 8-byte size, patched at close */
    unsigned char z[8] = { 0 };
    if (wr(m, head, 40) || wr(m, z, 8)) { fclose(m->f); free(m); return NULL; }
    return m;
}

API int LIB_MP4_SetVideoInfoEx(void *h, int timeScale, int fps, int width, int height, const char *videoType)
{
    Mp4 *m = h;
    if (!m) return -1;
    if (timeScale > 0) m->vscale = timeScale;
    if (fps > 0) m->fps = fps;
    m->width = width; m->height = height;
    m->hevc = videoType && (strstr(videoType, "265") || strstr(videoType, "EVC") || strstr(videoType, "evc"));
    return 0;
}

API int LIB_MP4_SetAudioInfoEx(void *h, int sampleRate, int channels, int timeScale, int audioType)
{
    (void)timeScale;
    Mp4 *m = h;
    if (!m) return -1;
    if (sampleRate > 0) m->arate = sampleRate;
    if (channels > 0) m->achan = channels;
    m->atype = audioType;
    return 0;
}

API int LIB_MP4_SetInputAudioType(void *h, int inputType) { Mp4 *m = h; if (!m) return -1; m->ain = inputType; return 0; }

static int write_video(Mp4 *m, const unsigned char *d, int len, int64_t ts)
{
    uint64_t start = m->pos;
    int key = 0, i = 0;
    /* without a start code the buffer is one NAL unit */
    int annexb = len > 3 && d[0] == 0 && d[1] == 0 && (d[2] == 1 || (d[2] == 0 && len > 4 && d[3] == 1));
    while (i < len) {
        int s = i, e;
        if (annexb) {
            while (s + 2 < len && !(d[s] == 0 && d[s + 1] == 0 && d[s + 2] == 1)) s++;
            if (s + 2 >= len) break;
            s += 3;
            e = s;
            while (e + 2 < len && !(d[e] == 0 && d[e + 1] == 0 && (d[e + 2] == 1 || (d[e + 2] == 0 && e + 3 < len && d[e + 3] == 1)))) e++;
            if (e + 2 >= len) e = len;
        } else e = len;
        i = e;
        int n = e - s;
        if (n <= 0) continue;
        int t = m->hevc ? (d[s] >> 1) & 0x3F : d[s] & 0x1F, ps = -1;
        if (m->hevc) { if (t >= 32 && t <= 34) ps = t - 32; else if (t == 35) continue; else if (t >= 16 && t <= 21) key = 1; }
        else { if (t == 7) ps = 1; else if (t == 8) ps = 2; else if (t == 9) continue; else if (t == 5) key = 1; }
        if (ps >= 0) {
            if (n <= (int)sizeof m->ps[ps]) { memcpy(m->ps[ps], d + s, (size_t)n); m->psl[ps] = n; }
            continue;
        }
        unsigned char l[4] = { (unsigned char)(n >> 24), (unsigned char)(n >> 16), (unsigned char)(n >> 8), (unsigned char)n };
        if (wr(m, l, 4) || wr(m, d + s, (size_t)n)) return -1;
    }
    if (m->pos > start) add(&m->v, start, (uint32_t)(m->pos - start), ts, key);
    return 0;
}

static int write_audio(Mp4 *m, const unsigned char *d, int len)
{
    if (m->atype != A_PCM && m->atype != A_PCMA && m->atype != A_PCMU) return -1;
    uint64_t start = m->pos;
    if (m->ain == 3 || m->atype == A_PCM) { if (wr(m, d, (size_t)len)) return -1; }
    else {
        int n = len / 2;
        unsigned char *o = malloc((size_t)n + 1);
        for (int k = 0; k < n; k++) {
            int16_t s = (int16_t)(d[2 * k] | d[2 * k + 1] << 8);
            o[k] = m->atype == A_PCMA ? alaw(s) : ulaw(s);
        }
        int r = wr(m, o, (size_t)n);
        free(o);
        if (r) return -1;
    }
    if (m->pos > start) add(&m->a, start, (uint32_t)(m->pos - start), 0, 1);
    return 0;
}

API int LIB_MP4_WriteFile(void *h, int dataType, const unsigned char *data, int length, int64_t timestamp)
{
    Mp4 *m = h;
    if (!m || !data || length <= 0) return -1;
    return dataType == 1 ? write_video(m, data, length, timestamp) : dataType == 2 ? write_audio(m, data, length) : -1;
}

/* sample durations from the timestamp steps; a step that is not forward takes the frame period */
static uint32_t *durations(Track *t, uint32_t def, uint64_t *total)
{
    uint32_t *d = malloc((t->n + 1) * sizeof *d);
    *total = 0;
    for (size_t i = 0; i < t->n; i++) {
        int64_t dd = i + 1 < t->n ? t->s[i + 1].ts - t->s[i].ts : 0;
        d[i] = i + 1 < t->n ? (dd > 0 && dd < 0x7fffffff ? (uint32_t)dd : def) : (i ? d[i - 1] : def);
        *total += d[i];
    }
    return d;
}

static void hvcc(Buf *b, Mp4 *m)
{
    unsigned char r[16] = { 0 };
    const unsigned char *s = m->ps[1] + 2;
    int n = m->psl[1] - 2, k = 0, zeros = 0;
    for (int i = 0; i < n && k < 16; i++) {      /* drop emulation-prevention bytes */
        if (zeros >= 2 && s[i] == 3) { zeros = 0; continue; }
        zeros = s[i] ? 0 : zeros + 1;
        r[k++] = s[i];
    }
    size_t at = box(b, "hvcC");
    p8(b, 1);
    put(b, r + 1, 12);          /* profile space/tier/idc, compatibility, constraint flags, level */
    p16(b, 0xF000); p8(b, 0xFC); p8(b, 0xFD); p8(b, 0xF8); p8(b, 0xF8); p16(b, 0); p8(b, 0x0B);
    int arrays = (m->psl[0] > 0) + (m->psl[1] > 0) + (m->psl[2] > 0);
    p8(b, (unsigned)arrays);
    for (int i = 0; i < 3; i++)
        if (m->psl[i]) { p8(b, 0x80 | (32 + i)); p16(b, 1); p16(b, (unsigned)m->psl[i]); put(b, m->ps[i], (size_t)m->psl[i]); }
    end(b, at);
}

static void avcc(Buf *b, Mp4 *m)
{
    size_t at = box(b, "avcC");
    p8(b, 1);
    p8(b, m->psl[1] > 3 ? m->ps[1][1] : 66); p8(b, m->psl[1] > 3 ? m->ps[1][2] : 0); p8(b, m->psl[1] > 3 ? m->ps[1][3] : 30);
    p8(b, 0xFF);
    p8(b, 0xE0 | (m->psl[1] > 0)); if (m->psl[1]) { p16(b, (unsigned)m->psl[1]); put(b, m->ps[1], (size_t)m->psl[1]); }
    p8(b, m->psl[2] > 0); if (m->psl[2]) { p16(b, (unsigned)m->psl[2]); put(b, m->ps[2], (size_t)m->psl[2]); }
    end(b, at);
}

static void trak(Buf *b, Mp4 *m, int video, int id, uint32_t movie_scale, uint64_t *movie_dur)
{
    Track *t = video ? &m->v : &m->a;
    uint32_t scale = video ? (uint32_t)m->vscale : (uint32_t)m->arate;
    uint32_t bps = (m->atype == A_PCM ? 2 : 1) * (uint32_t)m->achan;   /* bytes per audio sample frame */
    uint64_t dur = 0, frames = 0;
    uint32_t *d = NULL;
    if (video) d = durations(t, scale / (uint32_t)m->fps, &dur);
    else { for (size_t i = 0; i < t->n; i++) frames += t->s[i].size / bps; dur = frames; }
    uint64_t mdur = dur * movie_scale / scale;
    if (mdur > *movie_dur) *movie_dur = mdur;

    size_t tk = box(b, "trak");
    size_t at = fbox(b, "tkhd", 0, 3);
    p32(b, 0); p32(b, 0); p32(b, (uint32_t)id); p32(b, 0); p32(b, (uint32_t)mdur); pz(b, 8);
    p16(b, 0); p16(b, 0); p16(b, video ? 0 : 0x100); p16(b, 0); matrix(b);
    p32(b, video ? (uint32_t)m->width << 16 : 0); p32(b, video ? (uint32_t)m->height << 16 : 0);
    end(b, at);
    size_t md = box(b, "mdia");
    at = fbox(b, "mdhd", 0, 0);
    p32(b, 0); p32(b, 0); p32(b, scale); p32(b, (uint32_t)dur); p16(b, 0x55C4); p16(b, 0);
    end(b, at);
    at = fbox(b, "hdlr", 0, 0);
    p32(b, 0); put(b, video ? "vide" : "soun", 4); pz(b, 12); put(b, video ? "VideoHandler" : "SoundHandler", 13);
    end(b, at);
    size_t mi = box(b, "minf");
    if (video) { at = fbox(b, "vmhd", 0, 1); pz(b, 8); end(b, at); }
    else { at = fbox(b, "smhd", 0, 0); pz(b, 4); end(b, at); }
    size_t di = box(b, "dinf");
    at = fbox(b, "dref", 0, 0); p32(b, 1); size_t u = fbox(b, "url ", 0, 1); end(b, u); end(b, at);
    end(b, di);
    size_t st = box(b, "stbl");
    size_t sd = fbox(b, "stsd", 0, 0);
    p32(b, 1);
    if (video) {
        at = box(b, m->hevc ? "hvc1" : "avc1");
        pz(b, 6); p16(b, 1); pz(b, 16); p16(b, (unsigned)m->width); p16(b, (unsigned)m->height);
        p32(b, 0x480000); p32(b, 0x480000); p32(b, 0); p16(b, 1); pz(b, 32); p16(b, 0x18); p16(b, 0xFFFF);
        if (m->hevc) hvcc(b, m); else avcc(b, m);
        end(b, at);
    } else {
        at = box(b, m->atype == A_PCMA ? "alaw" : m->atype == A_PCMU ? "ulaw" : "sowt");
        pz(b, 6); p16(b, 1); pz(b, 8); p16(b, (unsigned)m->achan); p16(b, m->atype == A_PCM ? 16 : 8); p16(b, 0); p16(b, 0);
        p32(b, (uint32_t)m->arate << 16);
        end(b, at);
    }
    end(b, sd);
    at = fbox(b, "stts", 0, 0);
    if (video) {
        size_t cnt_at = b->n, runs = 0;
        p32(b, 0);
        for (size_t i = 0; i < t->n;) {
            size_t j = i;
            while (j < t->n && d[j] == d[i]) j++;
            p32(b, (uint32_t)(j - i)); p32(b, d[i]); runs++;
            i = j;
        }
        b->b[cnt_at] = (unsigned char)(runs >> 24); b->b[cnt_at + 1] = (unsigned char)(runs >> 16);
        b->b[cnt_at + 2] = (unsigned char)(runs >> 8); b->b[cnt_at + 3] = (unsigned char)runs;
    } else { p32(b, frames ? 1 : 0); if (frames) { p32(b, (uint32_t)frames); p32(b, 1); } }
    end(b, at);
    if (video) {
        uint32_t keys = 0;
        for (size_t i = 0; i < t->n; i++) keys += t->s[i].key != 0;
        at = fbox(b, "stss", 0, 0); p32(b, keys);
        for (size_t i = 0; i < t->n; i++) if (t->s[i].key) p32(b, (uint32_t)i + 1);
        end(b, at);
    }
    /* one chunk per written frame */
    at = fbox(b, "stsc", 0, 0);
    if (video) { p32(b, 1); p32(b, 1); p32(b, 1); p32(b, 1); }
    else {
        size_t cnt_at = b->n, runs = 0;
        p32(b, 0);
        for (size_t i = 0; i < t->n; i++) {
            uint32_t per = t->s[i].size / bps;
            if (i && per == t->s[i - 1].size / bps) continue;
            p32(b, (uint32_t)i + 1); p32(b, per); p32(b, 1); runs++;
        }
        b->b[cnt_at] = (unsigned char)(runs >> 24); b->b[cnt_at + 1] = (unsigned char)(runs >> 16);
        b->b[cnt_at + 2] = (unsigned char)(runs >> 8); b->b[cnt_at + 3] = (unsigned char)runs;
    }
    end(b, at);
    at = fbox(b, "stsz", 0, 0);
    if (video) { p32(b, 0); p32(b, (uint32_t)t->n); for (size_t i = 0; i < t->n; i++) p32(b, t->s[i].size); }
    else { p32(b, bps); p32(b, (uint32_t)frames); }
    end(b, at);
    at = fbox(b, "co64", 0, 0);
    p32(b, (uint32_t)t->n);
    for (size_t i = 0; i < t->n; i++) p64(b, t->s[i].off);
    end(b, at);
    end(b, st); end(b, mi); end(b, md); end(b, tk);
    free(d);
}

API int LIB_MP4_CloseFile(void *h)
{
    Mp4 *m = h;
    if (!m) return -1;
    uint64_t mdat = m->pos - 32;
    Buf b = { 0 };
    uint64_t dur = 0;
    int id = 0;
    size_t mv = box(&b, "moov");
    size_t mh = fbox(&b, "mvhd", 0, 0);
    p32(&b, 0); p32(&b, 0); p32(&b, 1000); size_t dur_at = b.n; p32(&b, 0);
    p32(&b, 0x10000); p16(&b, 0x100); pz(&b, 10); matrix(&b); pz(&b, 24);
    size_t next_at = b.n; p32(&b, 1);
    end(&b, mh);
    if (m->v.n) trak(&b, m, 1, ++id, 1000, &dur);
    if (m->a.n) trak(&b, m, 0, ++id, 1000, &dur);
    end(&b, mv);
    for (int k = 0; k < 4; k++) { b.b[dur_at + k] = (unsigned char)(dur >> (24 - 8 * k)); b.b[next_at + k] = (unsigned char)((uint32_t)(id + 1) >> (24 - 8 * k)); }
    int r = wr(m, b.b, b.n);
    unsigned char sz[8];
    for (int k = 0; k < 8; k++) sz[k] = (unsigned char)(mdat >> (56 - 8 * k));
    if (fseek(m->f, 40, SEEK_SET) || fwrite(sz, 1, 8, m->f) != 8) r = -1;
    if (fclose(m->f)) r = -1;
    free(b.b); free(m->v.s); free(m->a.s); free(m);
    return r;
}
