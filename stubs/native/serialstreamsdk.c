/*
 * Stand-in for the LAN device search and configuration library "Streamplay\serialstreamsdk.dll"
 * (SERIALSTREAMSDK_*, declared in Client.IXTATEC.DeviceConf DevConfigApi.cs), with the calls Client.IXTATEC.DeviceConf DevApiWaper makes for the LAN search
 * (UC_SearchDevList), frmDevCofig and frmSelectSearchDevList. It also stands in for the devices on the LAN:
 * those of serialstreamsdk-devices.txt beside this library. A search reports each of them (a GS_RECVPARAM_INFO as
 * DevConfigApi.cs lays it out); a config instance logged in to a device's IP gets a token; each SetConfig request
 * {"method":"request","data":{"cmd":..,"token":..,...}} is answered through the instance's callback as the device
 * answers: a read (get cmd) gives the settings the device keeps for it, a write (set cmd) keeps its fields so the
 * next read gives them back, restart and SD format are acknowledged. Settings live as long as the process.
 * The C# side takes the pointers handed to its callbacks as int: they point into a buffer mapped below 2 GB.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>

#define API __attribute__((visibility("default")))
#ifndef MAP_32BIT
#define MAP_32BIT 0
#endif

typedef void (*broadcast_data_cb)(int info, int lparam);
typedef void (*dev_config_recv_cb)(int buf, int len, int lparam);
typedef void (*dev_message_cb)(int cmdType, int message, int lparam);

/* GS_RECVPARAM_INFO as the C# side marshals it (380 bytes). */
typedef struct {
    char message[12]; unsigned char msg_type, dev_type[10], dev_model[16];
    char ip_value[30]; unsigned char mac_value[7]; char netmask_value[30], dev_name[64];
    short web_port, rtsp_port; unsigned char ver_hardware[16], dev_id[4]; char hardware_reserve[12], ver_software[32];
    unsigned char uc_reserve[10]; int session_id; unsigned char ver_kernel[112]; char GateWayAddr[16];
} RecvParamInfo;

enum { MAXDEV = 8, MAXSEC = 8, MAXKV = 32, MAXINST = 256, LOWSIZE = 1 << 16 };
typedef struct { char key[32], val[128]; } Kv;
typedef struct { int cmd, stream, n; Kv kv[MAXKV]; } Section;
typedef struct { RecvParamInfo info; int nsec; Section sec[MAXSEC]; } Device;
typedef struct { Device *dev; dev_config_recv_cb fun; int lparam; long long token; } Instance;

/* Read and write commands of the settings (DevConfigEnum.CmdType): Wi-Fi, unit, centre platform, time, video encoding. */
static const int g_pairs[][2] = { { 2057, 2058 }, { 2068, 2069 }, { 960, 961 }, { 780, 781 }, { 258, 264 } };
enum { CW_MANAGEDATA = 784, CW_DELSDFILE = 1544 };

static Device g_dev[MAXDEV];
static int g_ndev = -1, g_ninst;
static Instance g_inst[MAXINST];
static char *g_low;
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

/* Reads the flat JSON object at p ('{') into kv: keys, and values as their JSON text. */
static int parse_obj(const char *p, Kv *kv, int max)
{
    int n = 0;
    if (!p || *p != '{') return 0;
    for (p++; *p && *p != '}' && n < max;) {
        const char *k, *v;
        if (*p != '"') { p++; continue; }
        k = ++p;
        while (*p && *p != '"') p++;
        snprintf(kv[n].key, sizeof kv[n].key, "%.*s", (int)(p - k), k);
        p = strchr(p, ':');
        if (!p) break;
        for (p++; *p == ' '; p++) {}
        v = p;
        if (*p == '"') {
            for (p++; *p && *p != '"'; p++) if (*p == '\\' && p[1]) p++;
            if (*p) p++;
        } else {
            while (*p && *p != ',' && *p != '}') p++;
        }
        snprintf(kv[n].val, sizeof kv[n].val, "%.*s", (int)(p - v), v);
        n++;
    }
    return n;
}

static const char *get_kv(Kv *kv, int n, const char *key)
{
    for (int i = 0; i < n; i++) if (!strcmp(kv[i].key, key)) return kv[i].val;
    return "0";
}

static Section *find_sec(Device *d, int cmd, int stream, int create)
{
    for (int i = 0; i < d->nsec; i++) if (d->sec[i].cmd == cmd && d->sec[i].stream == stream) return &d->sec[i];
    if (!create || d->nsec == MAXSEC) return NULL;
    Section *s = &d->sec[d->nsec++];
    memset(s, 0, sizeof *s);
    s->cmd = cmd;
    s->stream = stream;
    return s;
}

static void set_kv(Section *s, const char *key, const char *val)
{
    int i = 0;
    while (i < s->n && strcmp(s->kv[i].key, key)) i++;
    if (i == MAXKV) return;
    if (i == s->n) s->n++;
    snprintf(s->kv[i].key, sizeof s->kv[i].key, "%s", key);
    snprintf(s->kv[i].val, sizeof s->kv[i].val, "%s", val);
}

/* The data file: "device <ip> <netmask> <id, 8 hex digits> <mac> <name> <software version>" starts a device;
 * "<read cmd>[/<stream>] {fields}" lines after it give its settings. */
static void load(void)
{
    Dl_info di;
    char path[600], line[2048];
    FILE *f;
    g_ndev = 0;
    if (!dladdr((void *)load, &di) || !di.dli_fname) return;
    snprintf(path, 512, "%s", di.dli_fname);
    strcpy(strrchr(path, '/') ? strrchr(path, '/') + 1 : path, "serialstreamsdk-devices.txt");
    if (!(f = fopen(path, "r"))) return;
    while (fgets(line, sizeof line, f)) {
        RecvParamInfo *i = &g_dev[g_ndev].info;
        char id[9];
        int cmd, stream = 0;
        Kv kv[MAXKV];
        if (!strncmp(line, "device ", 7) && g_ndev < MAXDEV) {
            memset(&g_dev[g_ndev], 0, sizeof g_dev[g_ndev]);
            if (sscanf(line, "device %29s %29s %8s %hhx-%hhx-%hhx-%hhx-%hhx-%hhx %63s %31s", i->ip_value, i->netmask_value, id,
                       &i->mac_value[0], &i->mac_value[1], &i->mac_value[2], &i->mac_value[3], &i->mac_value[4],
                       &i->mac_value[5], i->dev_name, i->ver_software) == 11) {
                for (int b = 0; b < 4; b++) sscanf(id + 2 * b, "%2hhx", &i->dev_id[b]);
                g_ndev++;
            }
        } else if (g_ndev > 0 && sscanf(line, "%d/%d", &cmd, &stream) >= 1) {
            Section *s = find_sec(&g_dev[g_ndev - 1], cmd, stream, 1);
            int n = parse_obj(strchr(line, '{'), kv, MAXKV);
            for (int k = 0; s && k < n; k++) set_kv(s, kv[k].key, kv[k].val);
        }
    }
    fclose(f);
}

static void reply(Instance *in, int code, const char *message, const char *data)
{
    int len = snprintf(g_low, LOWSIZE, "{\"method\":\"response\",\"code\":%d,\"message\":\"%s\",\"data\":%s}", code, message, data);
    if (in->fun) in->fun((int)(intptr_t)g_low, len < LOWSIZE ? len : LOWSIZE - 1, in->lparam);
}

API int SERIALSTREAMSDK_Init(void)
{
    pthread_mutex_lock(&g_lock);
    if (g_ndev < 0) load();
    if (!g_low) {
        void *p = mmap((void *)0x10000000, LOWSIZE, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
        g_low = p != MAP_FAILED && (uintptr_t)p + LOWSIZE < 0x80000000u ? p : NULL;
    }
    pthread_mutex_unlock(&g_lock);
    return g_low ? 0 : -1;
}

/* The devices answer at once, one GS_RECVPARAM_INFO each. */
API void SERIALSTREAMSDK_SearchDevices(broadcast_data_cb fun, int lparam)
{
    pthread_mutex_lock(&g_lock);
    for (int i = 0; g_low && fun && i < g_ndev; i++) {
        memcpy(g_low, &g_dev[i].info, sizeof(RecvParamInfo));
        fun((int)(intptr_t)g_low, lparam);
    }
    pthread_mutex_unlock(&g_lock);
}

API int SERIALSTREAMSDK_CreateConfigInstance(void)
{
    pthread_mutex_lock(&g_lock);
    int h = g_ninst < MAXINST ? ++g_ninst : 0;
    pthread_mutex_unlock(&g_lock);
    return h;
}

/* The device on devIP logs the instance in: its reply carries the token the requests must give. */
API int SERIALSTREAMSDK_InitConfigInstance(int instance, const char *usr, const char *pwd, const char *devIP, int devPort,
                                           dev_config_recv_cb fun, dev_message_cb msg_fun, int lparam)
{
    int rc = -1;
    char data[64];
    (void)usr; (void)pwd; (void)devPort; (void)msg_fun;
    pthread_mutex_lock(&g_lock);
    Instance *in = instance > 0 && instance <= g_ninst ? &g_inst[instance - 1] : NULL;
    for (int i = 0; in && g_low && devIP && i < g_ndev; i++) {
        if (strcmp(g_dev[i].info.ip_value, devIP)) continue;
        in->dev = &g_dev[i];
        in->fun = fun;
        in->lparam = lparam;
        in->token = 100000 + instance;
        snprintf(data, sizeof data, "{\"token\":%lld}", in->token);
        reply(in, 200, "OK", data);
        rc = 0;
        break;
    }
    pthread_mutex_unlock(&g_lock);
    return rc;
}

API int SERIALSTREAMSDK_SetConfig(int instance, const unsigned char *pbuf, int len)
{
    static char req[8192], data[8192];
    Kv kv[MAXKV];
    pthread_mutex_lock(&g_lock);
    Instance *in = instance > 0 && instance <= g_ninst ? &g_inst[instance - 1] : NULL;
    if (!in || !in->dev || !pbuf || len < 0) {
        pthread_mutex_unlock(&g_lock);
        return -1;
    }
    snprintf(req, sizeof req, "%.*s", len, (const char *)pbuf);
    const char *d = strstr(req, "\"data\"");
    int n = parse_obj(d ? strchr(d, '{') : NULL, kv, MAXKV);
    int cmd = atoi(get_kv(kv, n, "cmd")), stream = atoi(get_kv(kv, n, "StreamId"));
    snprintf(data, sizeof data, "{\"cmd\":%d}", cmd);
    if (!in->token || atoll(get_kv(kv, n, "token")) != in->token) {
        reply(in, 401, "token error", data);
    } else if (cmd == CW_MANAGEDATA || cmd == CW_DELSDFILE) {
        reply(in, 200, "OK", data);
        if (cmd == CW_MANAGEDATA) in->token = 0; /* the device restarts: its logins end */
    } else {
        int found = 0;
        for (int p = 0; p < 5 && !found; p++) {
            if (cmd == g_pairs[p][0]) {
                Section *s = find_sec(in->dev, cmd, stream, 0);
                size_t at = strlen(data) - 1;
                for (int k = 0; s && k < s->n; k++)
                    at += snprintf(data + at, sizeof data - at, ",\"%s\":%s", s->kv[k].key, s->kv[k].val);
                snprintf(data + at, sizeof data - at, "}");
                found = 1;
            } else if (cmd == g_pairs[p][1]) {
                Section *s = find_sec(in->dev, g_pairs[p][0], stream, 1);
                for (int k = 0; s && k < n; k++) {
                    if (!strcmp(kv[k].key, "cmd") || !strcmp(kv[k].key, "token") || !strcmp(kv[k].key, "all")) continue;
                    /* the Wi-Fi write names the switch Enable, the read WifiEnable */
                    set_kv(s, p == 0 && !strcmp(kv[k].key, "Enable") ? "WifiEnable" : kv[k].key, kv[k].val);
                }
                found = 1;
            }
        }
        if (found) reply(in, 200, "OK", data);
        else reply(in, 400, "unknown cmd", data);
    }
    pthread_mutex_unlock(&g_lock);
    return 0;
}
