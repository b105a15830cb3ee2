/*
 * Stand-in for the vendor's native USB library (TdWaterSp), which is not available here.
 * It simulates one USB dongle and its wireless loggers and repeaters from a plain text state file
 * whose path is in the environment variable TDWATERSP_STATE (see sample.state beside this file).
 * Only the functions that BeldeRex reaches are answered. Every answer is computed from the state;
 * the Set* calls change it and write it back. Frames: an 84-byte route header (group @4,
 * channel @8, hop count @12, route bytes @16), then the command body @84.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_UNITS 32
#define MAX_RECORDS 3600                 /* 30 packets of 120 records */
#define ERR_COMMUNICATION 4097           /* no dongle, or a frame on another group/channel */
#define ERR_NO_RESPONSE 4099             /* nobody at an address of the route */
#define ERR_CONFIG 4101                  /* config with a wrong checksum */

typedef struct {
    int is_logger;
    uint32_t serial;
    uint16_t group, addr, channel;
    int rssi;                            /* dBm at which this unit hears its neighbour */
    int unit_byte;                       /* config byte 20: 0 = Celsius, 16 = Fahrenheit */
    double temperature, humidity;
    int battery, interval;
    long last_record;                    /* epoch seconds of the newest record */
    int count;
    float records[MAX_RECORDS][2];       /* oldest first */
} unit_t;

static uint32_t dongle_serial;
static uint16_t dongle_group, dongle_addr, dongle_channel;
static unit_t units[MAX_UNITS];
static int unit_count;
static uint32_t error_state;

#define U16(p, off) (*(uint16_t *)((uint8_t *)(p) + (off)))
#define U32(p, off) (*(uint32_t *)((uint8_t *)(p) + (off)))

static unit_t *find_serial(uint32_t serial)
{
    for (int i = 0; i < unit_count; i++)
        if (units[i].serial == serial) return &units[i];
    return NULL;
}

static void add_record(unit_t *u, float t, float h)
{
    if (u->count == MAX_RECORDS) {
        memmove(u->records, u->records + 1, sizeof(u->records[0]) * (MAX_RECORDS - 1));
        u->count--;
    }
    u->records[u->count][0] = t;
    u->records[u->count][1] = h;
    u->count++;
}

/* Reads the state; a logger goes on recording its current reading each interval since its newest record. */
static int load(void)
{
    const char *path = getenv("TDWATERSP_STATE");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[256], kind[16];
    long now = (long)time(NULL);
    unit_count = 0;
    if (!f) return 0;
    while (fgets(line, sizeof line, f)) {
        unit_t *u = &units[unit_count];
        unsigned serial, group, addr, channel;
        float t, h;
        if (sscanf(line, "%15s", kind) != 1 || kind[0] == '#') continue;
        if (!strcmp(kind, "dongle") && sscanf(line, "%*s %u %u %u %u", &serial, &group, &addr, &channel) == 4) {
            dongle_serial = serial; dongle_group = group; dongle_addr = addr; dongle_channel = channel;
        } else if ((!strcmp(kind, "logger") || !strcmp(kind, "repeater")) && unit_count < MAX_UNITS) {
            memset(u, 0, sizeof *u);
            u->is_logger = !strcmp(kind, "logger");
            if (sscanf(line, "%*s %u %u %u %u %d %d %lf %lf %d %d %ld", &serial, &group, &addr, &channel, &u->rssi,
                       &u->unit_byte, &u->temperature, &u->humidity, &u->battery, &u->interval, &u->last_record) < 5)
                continue;
            u->serial = serial; u->group = group; u->addr = addr; u->channel = channel;
            unit_count++;
        } else if (!strcmp(kind, "record") && sscanf(line, "%*s %u %f %f", &serial, &t, &h) == 3 && find_serial(serial)) {
            add_record(find_serial(serial), t, h);
        }
    }
    fclose(f);
    for (int i = 0; i < unit_count; i++) {
        unit_t *u = &units[i];
        if (u->last_record == 0)
            u->last_record = now;        /* a new state file: its records end now */
        for (int n = 0; u->is_logger && u->interval > 0 && now - u->last_record >= u->interval && n < MAX_RECORDS; n++) {
            add_record(u, (float)u->temperature, (float)u->humidity);
            u->last_record += u->interval;
        }
        if (u->is_logger && u->interval > 0 && now - u->last_record >= u->interval)
            u->last_record = now - (now - u->last_record) % u->interval;
    }
    return 1;
}

static void save(void)
{
    FILE *f = fopen(getenv("TDWATERSP_STATE"), "w");
    if (!f) return;
    fprintf(f, "# dongle serial group addr channel\ndongle %u %u %u %u\n", dongle_serial, dongle_group, dongle_addr, dongle_channel);
    fprintf(f, "# logger serial group addr channel rssi unit_byte temperature humidity battery interval last_record_epoch\n"
               "# repeater serial group addr channel rssi\n# record serial temperature humidity (oldest first)\n");
    for (int i = 0; i < unit_count; i++) {
        unit_t *u = &units[i];
        if (!u->is_logger) {
            fprintf(f, "repeater %u %u %u %u %d\n", u->serial, u->group, u->addr, u->channel, u->rssi);
            continue;
        }
        fprintf(f, "logger %u %u %u %u %d %d %.1f %.1f %d %d %ld\n", u->serial, u->group, u->addr, u->channel, u->rssi,
                u->unit_byte, u->temperature, u->humidity, u->battery, u->interval, u->last_record);
        for (int r = 0; r < u->count; r++)
            fprintf(f, "record %u %.1f %.1f\n", u->serial, u->records[r][0], u->records[r][1]);
    }
    fclose(f);
}

static int fail(uint32_t code)
{
    error_state = code;
    return 0;
}

static int ok(void)
{
    error_state = 0;
    return 1;
}

/*
 * The unit a routed frame reaches: the last address of its route, every hop on the frame's group
 * and channel. A one-hop route reaches the logger waiting for its registration (address 0).
 */
static unit_t *reach(void *request)
{
    uint16_t group = U16(request, 4), channel = U16(request, 8);
    int hops = *(int32_t *)((uint8_t *)request + 12);
    uint8_t *route = (uint8_t *)request + 16;
    unit_t *u = NULL;
    if (!load()) { fail(ERR_COMMUNICATION); return NULL; }
    if (group != dongle_group || channel != dongle_channel) { fail(ERR_COMMUNICATION); return NULL; }
    if (hops == 1) {
        for (int i = 0; i < unit_count; i++)
            if (units[i].is_logger && units[i].addr == 0) return &units[i];
        fail(ERR_NO_RESPONSE);
        return NULL;
    }
    for (int hop = 1; hop < hops; hop++) {
        u = NULL;
        for (int i = 0; i < unit_count; i++)
            if (units[i].addr == route[hop] && units[i].group == group && units[i].channel == channel) u = &units[i];
        if (!u || (hop == hops - 1 && !u->is_logger)) { fail(ERR_NO_RESPONSE); return NULL; }
    }
    if (!u) fail(ERR_NO_RESPONSE);
    return u;
}

static uint16_t raw(double value)
{
    return (uint16_t)(1000 + (int)(value * 10 + (value < 0 ? -0.5 : 0.5)));
}

static void config_of(unit_t *u, uint8_t *config)
{
    uint16_t sum = 0;
    memset(config, 0, 32);
    config[20] = (uint8_t)u->unit_byte;
    for (int i = 0; i < 30; i++) sum += config[i];
    config[30] = (uint8_t)(sum >> 8);
    config[31] = (uint8_t)(sum & 0xff);
}

uint32_t TdWaterSp_GetErrorState(void) { return error_state; }

uint8_t TdWaterSp_HardwareResetDongle_USB(void) { return load() ? ok() : fail(ERR_COMMUNICATION); }

uint8_t TdWaterSp_GetDongleDeviceInfo_USB(void *request, void *response)
{
    if (!load()) return fail(ERR_COMMUNICATION);
    U32(response, 84) = dongle_serial;
    U16(response, 88) = dongle_group;
    U16(response, 90) = dongle_addr;
    U16(response, 92) = dongle_channel;
    return ok();
}

uint8_t TdWaterSp_SetDongleDeviceInfo_USB(void *request, void *response)
{
    if (!load()) return fail(ERR_COMMUNICATION);
    dongle_group = U16(request, 88);
    dongle_addr = U16(request, 90);
    dongle_channel = U16(request, 92);
    save();
    return ok();
}

uint8_t TdWaterSp_GetDeviceInfo_USB(void *request, void *response)
{
    unit_t *u = reach(request);
    if (!u) return 0;
    U32(response, 84) = u->serial;
    U16(response, 88) = u->group;
    U16(response, 90) = u->addr;
    U16(response, 92) = u->channel;
    return ok();
}

uint8_t TdWaterSp_SetDeviceInfo_USB(void *request, void *response)
{
    unit_t *u = reach(request);
    if (!u) return 0;
    u->group = U16(request, 88);
    u->addr = U16(request, 90);
    u->channel = U16(request, 92);
    save();
    return ok();
}

/* Link i goes from route node i to node i+1 and is heard at the receiving unit's level; the return link 1 dB lower. */
uint8_t TdWaterSp_GetRSSIInfo_USB(void *request, void *response)
{
    int hops = *(int32_t *)((uint8_t *)request + 12), links = hops - 1;
    uint8_t *route = (uint8_t *)request + 16;
    if (!reach(request)) return 0;
    for (int i = 0; i < links; i++) {
        int level = 0;
        for (int k = 0; k < unit_count; k++)
            if (units[k].addr == route[i + 1]) level = units[k].rssi;
        U16(response, 84 + 2 * i) = route[i];
        U16(response, 340 + 2 * i) = route[i + 1];
        *((int8_t *)response + 596 + i) = (int8_t)level;
        *((int8_t *)response + 596 + 2 * links - 1 - i) = (int8_t)(level - 1);
    }
    return ok();
}

uint8_t TdWaterSp_GetCurrentData_320_USB(void *request, void *response)
{
    unit_t *u = reach(request);
    if (!u) return 0;
    U32(response, 84) = (uint32_t)(time(NULL) - u->last_record);
    U16(response, 88) = raw(u->temperature);
    U16(response, 90) = raw(u->humidity);
    U16(response, 92) = (uint16_t)u->battery;
    U16(response, 94) = u->count ? raw(u->records[u->count - 1][0]) : 0;
    U16(response, 96) = u->count ? raw(u->records[u->count - 1][1]) : 0;
    return ok();
}

/* Newest record first, 120 per packet; an end marker (0xFFFF, 0xFFFF) follows the last one sent. */
uint8_t TdWaterSp_GetLoggingAllData_320_USB(void *request, void **response)
{
    unit_t *u = reach(request);
    int wanted = U16(request, 88), sent;
    if (!u) return 0;
    sent = wanted < u->count ? wanted : u->count;
    for (int j = 0; j < 30; j++) {
        uint8_t *packet = response[j];
        U32(packet, 84) = (uint32_t)(time(NULL) - u->last_record);
        U16(packet, 88) = (uint16_t)u->count;
        U16(packet, 90) = (uint16_t)u->interval;
        U16(packet, 92) = U16(request, 84);
        U16(packet, 94) = U16(request, 86);
        U16(packet, 96) = (uint16_t)wanted;
        U32(packet, 100) = (uint32_t)(time(NULL) - u->last_record);
        for (int i = 0; i < 120; i++) {
            int n = j * 120 + i;
            uint16_t *record = (uint16_t *)(packet + 104 + 4 * i);
            if (n < sent) {
                record[0] = raw(u->records[u->count - 1 - n][0]);
                record[1] = raw(u->records[u->count - 1 - n][1]);
            } else if (n == sent) {
                record[0] = record[1] = 0xFFFF;
            }
        }
    }
    return ok();
}

uint8_t TdWaterSp_GetConfig_USB(void *request, void *response)
{
    unit_t *u = reach(request);
    if (!u) return 0;
    config_of(u, (uint8_t *)response + 84);
    return ok();
}

uint8_t TdWaterSp_SetConfig_USB(void *request, void *response)
{
    unit_t *u = reach(request);
    uint8_t *config = (uint8_t *)request + 84;
    uint16_t sum = 0;
    if (!u) return 0;
    for (int i = 0; i < 30; i++) sum += config[i];
    if (config[30] != (sum >> 8) || config[31] != (sum & 0xff)) return fail(ERR_CONFIG);
    u->unit_byte = config[20];
    save();
    return ok();
}
