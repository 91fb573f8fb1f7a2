/*
 * Stand-in for the polygon scanner's native library and the scanners behind it (a device
 * that can't be had here). It simulates the scanners named in SPK_SIM_SCANNERS
 * (comma-separated network names such as "polygon1.local"), none when unset, and writes one
 * line per command it receives to standard error. Return codes are SPK_RC values.
 */
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* The values of the program's SPK_RC enum. */
enum
{
    RC_OK = 0,
    RC_BUSY = 2,
    RC_INVALID_COMMAND = 100,
    RC_NOT_INITIALIZED = 103,
    RC_CREATE_EVENT_FAILED = 111,
    RC_SYNC_DOMAIN_UNAVAILABLE = 115,
    RC_COORDINATE_OUT_OF_RANGE = 330,
    RC_OUTPUT_SOFTWARE_ABORT = 507,
    RC_NO_DEVICES_FOUND = 516,
    RC_BUFFER_PROVIDED_TOO_SMALL = 1031,
    RC_DEVICE_NOT_FOUND = 1115,
    RC_PULSE_PITCH_INVALID = 2103,
    RC_INVALID_LASER_SETTING = 2104,
    RC_INVALID_LASER_FREQ = 2106
};

enum { PLL_LOCKED = 1, PLL_UP_TO_SPEED = 2, RASTER_DONE = 4, WAITING_FOR_START = 4 };

#define MAX_SCANNERS 16
#define HALF_FIELD_MM 50.0      /* the field is 100 mm by 100 mm around the origin */
#define HALF_DEPTH_MM 5.0
#define RAD_PER_MM 0.002        /* mirror angle per mm along the raster */
#define FACETS 8
#define SPIN_UP_S 0.3           /* time for the polygon to reach a new speed */
#define LOCK_S 0.1              /* time from up to speed to PLL lock */
#define RASTER_S 0.001          /* time to draw one raster */

typedef struct { float x, y, z; } point3;
typedef struct { point3 start, end; } segment;
typedef struct { float energy, pitch, frequency, width, power; int pixels, replication; } raster_config;
typedef struct { int facets; } polygon_params;
typedef struct
{
    unsigned wait_status, event_status, objects, job, stalled, bytes, issued, object, frames, frame;
} bridge_status;
typedef struct { char model[64], sn[64]; } laser_description;

typedef struct
{
    char name[64];
    int locked, initialized, laser, exit_output;
    raster_config config;         /* pitch kept in mm */
    point3 park;                  /* mm */
    double speed_at, busy_until;  /* seconds on the monotonic clock */
    unsigned issued, bytes, last_event, last_wait;
} scanner;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static scanner scanners[MAX_SCANNERS];
static int scanner_count, lib_open;
static unsigned units = 2;                                         /* UserUnits.MILLIMETERS */
static const double units_per_mm[] = { 0.001, 1 / 25.4, 1, 1000 }; /* m, in, mm, um */
static const char *unit_names[] = { "m", "in", "mm", "um" };

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

/* Ends a command: logs its return code and releases the lock. */
static unsigned done(unsigned rc)
{
    fprintf(stderr, " -> %u\n", rc);
    pthread_mutex_unlock(&lock);
    return rc;
}

/* The scanner of a locked handle; NULL and *rc set when the library is closed or the
   handle is not locked. */
static scanner *locked_scanner(unsigned sdh, unsigned *rc)
{
    *rc = RC_OK;
    if (!lib_open)
        *rc = RC_NOT_INITIALIZED;
    else if (sdh == 0 || sdh > (unsigned)scanner_count || !scanners[sdh - 1].locked)
        *rc = RC_SYNC_DOMAIN_UNAVAILABLE;
    return *rc == RC_OK ? &scanners[sdh - 1] : NULL;
}

/* Starts a command: takes the lock, logs its name and finds its scanner. */
static scanner *begin(const char *call, unsigned sdh, unsigned *rc)
{
    pthread_mutex_lock(&lock);
    fprintf(stderr, "[spk-sim] %s sdh=%u", call, sdh);
    return locked_scanner(sdh, rc);
}

static int in_field(point3 p)
{
    double s = units_per_mm[units];
    return fabs(p.x) <= HALF_FIELD_MM * s && fabs(p.y) <= HALF_FIELD_MM * s && fabs(p.z) <= HALF_DEPTH_MM * s;
}

/* Finds a scanner by name in the table, adding it when missing. */
static int scanner_index(const char *name)
{
    for (int i = 0; i < scanner_count; i++)
        if (strcmp(scanners[i].name, name) == 0)
            return i;
    if (scanner_count == MAX_SCANNERS)
        return -1;
    memset(&scanners[scanner_count], 0, sizeof(scanner));
    snprintf(scanners[scanner_count].name, sizeof scanners[0].name, "%s", name);
    return scanner_count++;
}

/* True when name is one of the scanners that SPK_SIM_SCANNERS names now. */
static int simulated(const char *name)
{
    const char *list = getenv("SPK_SIM_SCANNERS");
    size_t n = strlen(name);
    for (const char *p = list; p && *p; p = strchr(p, ',') ? strchr(p, ',') + 1 : p + strlen(p))
        if (strncmp(p, name, n) == 0 && (p[n] == ',' || p[n] == '\0'))
            return 1;
    return 0;
}

unsigned InitLaserLIB(void)
{
    pthread_mutex_lock(&lock);
    fprintf(stderr, "[spk-sim] InitLaserLIB");
    lib_open = 1;
    return done(RC_OK);
}

unsigned spk_close(void)
{
    pthread_mutex_lock(&lock);
    fprintf(stderr, "[spk-sim] spk_close");
    for (int i = 0; i < scanner_count; i++)
        scanners[i].locked = 0;
    lib_open = 0;
    return done(RC_OK);
}

unsigned SetUnits(unsigned new_units)
{
    pthread_mutex_lock(&lock);
    fprintf(stderr, "[spk-sim] SetUnits %u", new_units);
    if (!lib_open)
        return done(RC_NOT_INITIALIZED);
    if (new_units > 3)
        return done(RC_INVALID_COMMAND);
    units = new_units;
    fprintf(stderr, " (%s)", unit_names[units]);
    return done(RC_OK);
}

unsigned spk_find_scanners(char *names, int size)
{
    pthread_mutex_lock(&lock);
    fprintf(stderr, "[spk-sim] spk_find_scanners");
    if (!lib_open)
        return done(RC_NOT_INITIALIZED);
    const char *list = getenv("SPK_SIM_SCANNERS");
    if (!list || !*list)
        return done(RC_NO_DEVICES_FOUND);
    if ((int)strlen(list) >= size)
        return done(RC_BUFFER_PROVIDED_TOO_SMALL);
    strcpy(names, list);
    fprintf(stderr, " found %s", names);
    return done(RC_OK);
}

unsigned spk_lock_scanner(const char *name, unsigned *sdh)
{
    pthread_mutex_lock(&lock);
    fprintf(stderr, "[spk-sim] spk_lock_scanner %s", name);
    *sdh = 0;
    if (!lib_open)
        return done(RC_NOT_INITIALIZED);
    int i = simulated(name) ? scanner_index(name) : -1;
    if (i < 0)
        return done(RC_DEVICE_NOT_FOUND);
    if (scanners[i].locked)
        return done(RC_BUSY);
    scanners[i].locked = 1;
    scanners[i].initialized = 0;
    *sdh = i + 1;
    fprintf(stderr, " sdh=%u", *sdh);
    return done(RC_OK);
}

unsigned spk_unlock_scanner(unsigned sdh)
{
    unsigned rc;
    scanner *s = begin("spk_unlock_scanner", sdh, &rc);
    if (s)
        s->locked = 0;
    return done(rc);
}

unsigned InitScanner(unsigned sdh)
{
    unsigned rc;
    scanner *s = begin("InitScanner", sdh, &rc);
    if (s && !s->initialized)
    {
        s->initialized = 1;
        s->speed_at = now() + SPIN_UP_S;
        s->busy_until = 0;
        s->issued = s->bytes = 0;
    }
    return done(rc);
}

unsigned GetLaserDescription(unsigned sdh, laser_description *d)
{
    unsigned rc;
    scanner *s = begin("GetLaserDescription", sdh, &rc);
    memset(d, 0, sizeof *d);
    if (s)
    {
        snprintf(d->model, sizeof d->model, "Simulated polygon scanner");
        snprintf(d->sn, sizeof d->sn, "SIM-%04u", sdh);
    }
    return done(rc);
}

unsigned ConfigRaster(unsigned sdh, raster_config *c)
{
    unsigned rc;
    scanner *s = begin("ConfigRaster", sdh, &rc);
    fprintf(stderr, " energy=%g pitch=%g frequency=%g width=%g power=%g pixels=%d replication=%d",
            c->energy, c->pitch, c->frequency, c->width, c->power, c->pixels, c->replication);
    if (!s)
        return done(rc);
    if (!(c->pitch > 0))
        return done(RC_PULSE_PITCH_INVALID);
    if (!(c->frequency > 0))
        return done(RC_INVALID_LASER_FREQ);
    float pitch_mm = c->pitch / units_per_mm[units];
    /* A new raster speed makes the polygon change speed: it is up to speed again later. */
    if (pitch_mm * c->frequency != s->config.pitch * s->config.frequency)
        s->speed_at = now() + SPIN_UP_S;
    s->config = *c;
    s->config.pitch = pitch_mm;
    return done(RC_OK);
}

unsigned EnableLaser(unsigned sdh, unsigned laser)
{
    unsigned rc;
    scanner *s = begin("EnableLaser", sdh, &rc);
    fprintf(stderr, " laser=%u", laser);
    if (s && laser > 5)
        rc = RC_INVALID_LASER_SETTING;
    else if (s)
        s->laser = laser;
    return done(rc);
}

unsigned DisableLaser(unsigned sdh)
{
    unsigned rc;
    scanner *s = begin("DisableLaser", sdh, &rc);
    if (s)
        s->laser = 0;
    return done(rc);
}

unsigned spk_park(unsigned sdh, float rate, point3 *p)
{
    unsigned rc;
    scanner *s = begin("spk_park", sdh, &rc);
    fprintf(stderr, " at (%g, %g, %g) rate=%g", p->x, p->y, p->z, rate);
    if (s && !in_field(*p))
        rc = RC_COORDINATE_OUT_OF_RANGE;
    else if (s)
    {
        double mm = 1 / units_per_mm[units];
        s->park = (point3){ p->x * mm, p->y * mm, p->z * mm };
    }
    return done(rc);
}

unsigned spk_get_field_size(unsigned sdh, segment *f)
{
    unsigned rc;
    scanner *s = begin("spk_get_field_size", sdh, &rc);
    if (s)
    {
        float w = HALF_FIELD_MM * units_per_mm[units], d = HALF_DEPTH_MM * units_per_mm[units];
        *f = (segment){ { -w, -w, -d }, { w, w, d } };
        fprintf(stderr, " %g x %g %s", 2 * w, 2 * w, unit_names[units]);
    }
    return done(rc);
}

unsigned spk_clear_exit(unsigned sdh)
{
    unsigned rc;
    scanner *s = begin("spk_clear_exit", sdh, &rc);
    if (s)
        s->exit_output = 0;
    return done(rc);
}

/* Stops the output: what is queued is dropped and later output is refused until
   spk_clear_exit. */
unsigned spk_exit_output(unsigned sdh)
{
    unsigned rc;
    scanner *s = begin("spk_exit_output", sdh, &rc);
    if (s)
    {
        s->exit_output = 1;
        s->busy_until = 0;
    }
    return done(rc);
}

unsigned spk_output_raster(unsigned sdh, point3 *at, unsigned words, const unsigned *data)
{
    unsigned rc;
    scanner *s = begin("spk_output_raster", sdh, &rc);
    fprintf(stderr, " at (%g, %g, %g) words=%u data=", at->x, at->y, at->z, words);
    for (unsigned i = 0; i < words; i++)
        fprintf(stderr, "%08x", data[i]);
    if (!s)
        return done(rc);
    if (s->exit_output)
        return done(RC_OUTPUT_SOFTWARE_ABORT);
    if (!in_field(*at))
        return done(RC_COORDINATE_OUT_OF_RANGE);
    /* A raster waits in the queue until the polygon is up to speed, then takes RASTER_S. */
    double t = now(), start = s->busy_until > t ? s->busy_until : t;
    s->busy_until = (start > s->speed_at ? start : s->speed_at) + RASTER_S;
    s->issued++;
    s->bytes += words * 4;
    return done(RC_OK);
}

unsigned spk_reset_tracking(unsigned sdh)
{
    unsigned rc;
    begin("spk_reset_tracking", sdh, &rc);
    return done(rc);
}

unsigned spk_get_work_2_actuator_xform(unsigned sdh, float *xx)
{
    unsigned rc;
    if (begin("spk_get_work_2_actuator_xform", sdh, &rc))
        *xx = RAD_PER_MM / units_per_mm[units];
    return done(rc);
}

unsigned spk_get_polygon_parameters(unsigned sdh, polygon_params *p)
{
    unsigned rc;
    if (begin("spk_get_polygon_parameters", sdh, &rc))
        p->facets = FACETS;
    return done(rc);
}

/* Polled every 50 ms by the program: logged only when the answer changes or fails. */
unsigned spk_get_sync_domain_status(unsigned sdh, bridge_status *b)
{
    unsigned rc;
    pthread_mutex_lock(&lock);
    scanner *s = locked_scanner(sdh, &rc);
    if (!s)
    {
        fprintf(stderr, "[spk-sim] spk_get_sync_domain_status sdh=%u", sdh);
        return done(rc);
    }
    double t = now();
    unsigned pending = s->busy_until > t ? (unsigned)ceil((s->busy_until - t) / RASTER_S) : 0;
    memset(b, 0, sizeof *b);
    if (s->initialized && t >= s->speed_at)
        b->event_status |= PLL_UP_TO_SPEED;
    if (s->initialized && t >= s->speed_at + LOCK_S)
        b->event_status |= PLL_LOCKED;
    if (s->issued > 0 && pending == 0)
        b->event_status |= RASTER_DONE;
    if (pending > 0 && t < s->speed_at)
        b->wait_status |= WAITING_FOR_START;
    b->stalled = b->wait_status != 0;
    b->objects = pending;
    b->bytes = s->bytes;
    b->issued = s->issued;
    b->object = s->issued - pending;
    if (b->event_status != s->last_event || b->wait_status != s->last_wait)
        fprintf(stderr, "[spk-sim] status sdh=%u event=0x%x wait=0x%x objects=%u\n", sdh,
                b->event_status, b->wait_status, pending);
    s->last_event = b->event_status;
    s->last_wait = b->wait_status;
    pthread_mutex_unlock(&lock);
    return RC_OK;
}

/* The program can't wait on a native event that Mono did not create, so none is made. */
unsigned GetJobEventHandle(unsigned sdh, unsigned *job_event)
{
    unsigned rc;
    if (begin("GetJobEventHandle", sdh, &rc))
        rc = RC_CREATE_EVENT_FAILED;
    *job_event = 0;
    return done(rc);
}
