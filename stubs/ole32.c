/* Stand-in for the Windows COM library (ole32.dll), which Mono on Linux lacks.
 * Built by gcc as libole32.so; Mono finds it on LD_LIBRARY_PATH.
 * It keeps the class factories that CoRegisterClassObject registers and lets
 * CoCreateInstance create objects through them, and it holds the connection
 * points of the stand-in LMX proxy server, so that the library's event providers
 * get real COM objects to advise, unadvise and release. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define S_OK 0
#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_NOTIMPL ((int32_t)0x80004001)
#define E_POINTER ((int32_t)0x80004003)
#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)
#define CONNECT_E_NOCONNECTION ((int32_t)0x80040200)
#define CONNECT_E_ADVISELIMIT ((int32_t)0x80040201)
#define MAX_CLASSES 16
#define MAX_SINKS 64

typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;
typedef struct Unknown Unknown;
typedef struct {
    int32_t (*QueryInterface)(Unknown *self, const GUID *iid, void **object);
    uint32_t (*AddRef)(Unknown *self);
    uint32_t (*Release)(Unknown *self);
} UnknownVtbl;
struct Unknown { const UnknownVtbl *vtbl; };

typedef struct ClassFactory ClassFactory;
typedef struct {
    UnknownVtbl unknown;
    int32_t (*CreateInstance)(ClassFactory *self, Unknown *outer, const GUID *iid, void **object);
    int32_t (*LockServer)(ClassFactory *self, int lock);
} ClassFactoryVtbl;
struct ClassFactory { const ClassFactoryVtbl *vtbl; };

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IClassFactory = {0x00000001, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};

static struct { GUID clsid; ClassFactory *factory; } classes[MAX_CLASSES];
static pthread_mutex_t classes_lock = PTHREAD_MUTEX_INITIALIZER;

int32_t CoRegisterClassObject(const GUID *clsid, Unknown *unknown, uint32_t context, uint32_t flags, uint32_t *cookie)
{
    ClassFactory *factory = NULL;
    int32_t hr = unknown->vtbl->QueryInterface(unknown, &IID_IClassFactory, (void **)&factory);
    int i, slot = -1;
    if (hr != S_OK)
        return hr;
    pthread_mutex_lock(&classes_lock);
    for (i = 0; i < MAX_CLASSES; i++) {
        if (classes[i].factory && memcmp(&classes[i].clsid, clsid, sizeof(GUID)) == 0) {
            ((Unknown *)classes[i].factory)->vtbl->Release((Unknown *)classes[i].factory);
            classes[i].factory = NULL;
        }
        if (!classes[i].factory && slot < 0)
            slot = i;
    }
    if (slot >= 0) {
        classes[slot].clsid = *clsid;
        classes[slot].factory = factory;
        *cookie = slot + 1;
    }
    pthread_mutex_unlock(&classes_lock);
    if (slot < 0) {
        ((Unknown *)factory)->vtbl->Release((Unknown *)factory);
        return E_NOTIMPL;
    }
    return S_OK;
}

int32_t CoCreateInstance(const GUID *clsid, Unknown *outer, uint32_t context, const GUID *iid, void **object)
{
    ClassFactory *factory = NULL;
    int i;
    *object = NULL;
    pthread_mutex_lock(&classes_lock);
    for (i = 0; i < MAX_CLASSES && !factory; i++)
        if (classes[i].factory && memcmp(&classes[i].clsid, clsid, sizeof(GUID)) == 0)
            factory = classes[i].factory;
    pthread_mutex_unlock(&classes_lock);
    if (!factory)
        return REGDB_E_CLASSNOTREG;
    return factory->vtbl->CreateInstance(factory, outer, iid, object);
}

typedef struct {
    const void *vtbl;
    int refs;
    pthread_mutex_t lock;
    Unknown *sinks[MAX_SINKS];
} ConnectionPoint;

static int32_t cp_query_interface(ConnectionPoint *self, const GUID *iid, void **object)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IConnectionPoint, sizeof(GUID))) {
        *object = NULL;
        return E_NOINTERFACE;
    }
    __sync_add_and_fetch(&self->refs, 1);
    *object = self;
    return S_OK;
}

static uint32_t cp_add_ref(ConnectionPoint *self)
{
    return __sync_add_and_fetch(&self->refs, 1);
}

static uint32_t cp_release(ConnectionPoint *self)
{
    int refs = __sync_sub_and_fetch(&self->refs, 1), i;
    if (refs == 0) {
        for (i = 0; i < MAX_SINKS; i++)
            if (self->sinks[i])
                self->sinks[i]->vtbl->Release(self->sinks[i]);
        pthread_mutex_destroy(&self->lock);
        free(self);
    }
    return refs;
}

static int32_t cp_not_implemented(ConnectionPoint *self, void *argument)
{
    return E_NOTIMPL;
}

static int32_t cp_advise(ConnectionPoint *self, Unknown *sink, uint32_t *cookie)
{
    int i;
    if (!sink)
        return E_POINTER;
    pthread_mutex_lock(&self->lock);
    for (i = 0; i < MAX_SINKS && self->sinks[i]; i++)
        ;
    if (i < MAX_SINKS) {
        sink->vtbl->AddRef(sink);
        self->sinks[i] = sink;
        *cookie = i + 1;
    }
    pthread_mutex_unlock(&self->lock);
    return i < MAX_SINKS ? S_OK : CONNECT_E_ADVISELIMIT;
}

static int32_t cp_unadvise(ConnectionPoint *self, uint32_t cookie)
{
    Unknown *sink = NULL;
    pthread_mutex_lock(&self->lock);
    if (cookie >= 1 && cookie <= MAX_SINKS) {
        sink = self->sinks[cookie - 1];
        self->sinks[cookie - 1] = NULL;
    }
    pthread_mutex_unlock(&self->lock);
    if (!sink)
        return CONNECT_E_NOCONNECTION;
    sink->vtbl->Release(sink);
    return S_OK;
}

/* IUnknown, then IConnectionPoint: GetConnectionInterface, GetConnectionPointContainer,
 * Advise, Unadvise, EnumConnections. */
static const void *cp_vtbl[] = {
    (void *)cp_query_interface, (void *)cp_add_ref, (void *)cp_release,
    (void *)cp_not_implemented, (void *)cp_not_implemented,
    (void *)cp_advise, (void *)cp_unadvise, (void *)cp_not_implemented,
};

/* A new connection point, with one reference for the caller. */
Unknown *StubConnectionPointCreate(void)
{
    ConnectionPoint *self = calloc(1, sizeof(ConnectionPoint));
    self->vtbl = cp_vtbl;
    self->refs = 1;
    pthread_mutex_init(&self->lock, NULL);
    return (Unknown *)self;
}

/* Copies up to max advised sinks, each with a reference for the caller; returns how many. */
int StubConnectionPointSinks(ConnectionPoint *self, Unknown **sinks, int max)
{
    int i, count = 0;
    pthread_mutex_lock(&self->lock);
    for (i = 0; i < MAX_SINKS && count < max; i++)
        if (self->sinks[i]) {
            self->sinks[i]->vtbl->AddRef(self->sinks[i]);
            sinks[count++] = self->sinks[i];
        }
    pthread_mutex_unlock(&self->lock);
    return count;
}
