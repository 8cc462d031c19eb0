/* Stand-in for the host application (not the real thing): a tiny COM server that Mono loads as
 * libole32.Dll.so for DllImport("ole32.Dll"). It makes the Application, DBManager and Database
 * objects and keeps the host state (active company, opened company) in globals. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef uint16_t *BSTR; /* UTF-16, 4-byte byte-length prefix before the pointer (Mono on Linux) */
typedef void (*Fn)(void);

#define S_OK 0
#define E_FAIL ((HRESULT)0x80004005)
#define E_POINTER ((HRESULT)0x80004003)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID CLSID_Application = {0x3CD6A6A0, 0x5189, 0x11d4, {0xB4, 0x61, 0x00, 0x10, 0x5A, 0xEF, 0xBB, 0xEF}};
/* Same values as the [Guid] attributes in Host.cs. */
static const GUID IID_IApplication2 = {0x2181e142, 0x44e4, 0x43d0, {0xa5, 0xc7, 0x37, 0xf0, 0xe7, 0x99, 0xbb, 0xc5}};
static const GUID IID_ILXDBManager = {0x49bae2c8, 0x4232, 0x4bca, {0x9e, 0x4a, 0x1f, 0x4d, 0xe0, 0xa0, 0xcb, 0x55}};
static const GUID IID_ILXDatabase = {0x2ca230e9, 0x68ab, 0x47bf, {0xa6, 0x27, 0xd9, 0x3e, 0x1e, 0x2f, 0xff, 0x11}};

/* Host state: the active company (set by HostActivateCompany) and the opened company (0 = none). */
static int32_t active_id, opened_id;
static char active_guid[64];

/* One struct for all three objects; iid says which interface the object implements. */
typedef struct { const Fn *vtbl; int32_t refs; const GUID *iid; int32_t company; } Obj;

static int same(const GUID *a, const GUID *b) { return memcmp(a, b, sizeof(GUID)) == 0; }

static HRESULT QueryInterface(Obj *o, const GUID *iid, void **ppv)
{
    if (!ppv) return E_POINTER;
    *ppv = NULL;
    if (!iid || !(same(iid, &IID_IUnknown) || same(iid, o->iid))) return E_NOINTERFACE;
    __atomic_add_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    *ppv = o;
    return S_OK;
}

static uint32_t AddRef(Obj *o) { return (uint32_t)__atomic_add_fetch(&o->refs, 1, __ATOMIC_SEQ_CST); }

static uint32_t Release(Obj *o)
{
    int32_t n = __atomic_sub_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    if (n == 0) {
        if (o->iid == &IID_ILXDatabase && opened_id == o->company) opened_id = 0;
        free(o);
    }
    return (uint32_t)n;
}

static Obj *make(const Fn *vtbl, const GUID *iid, int32_t company)
{
    Obj *o = malloc(sizeof(Obj));
    if (o) { o->vtbl = vtbl; o->refs = 1; o->iid = iid; o->company = company; }
    return o;
}

static HRESULT DBManager_OpenCompany(Obj *self, int32_t id, int32_t mode, void **ret);
static HRESULT DBManager_get_ActiveCompanyGUID(Obj *self, BSTR *ret);
static HRESULT Application_GetService(Obj *self, const uint16_t *name, void **ret);

static const Fn application_vtbl[] = {(Fn)QueryInterface, (Fn)AddRef, (Fn)Release, (Fn)Application_GetService};
static const Fn dbmanager_vtbl[] = {(Fn)QueryInterface, (Fn)AddRef, (Fn)Release, (Fn)DBManager_OpenCompany,
                                    (Fn)DBManager_get_ActiveCompanyGUID};
static const Fn database_vtbl[] = {(Fn)QueryInterface, (Fn)AddRef, (Fn)Release};

static HRESULT Application_GetService(Obj *self, const uint16_t *name, void **ret)
{
    const char *want = "DBManager";
    (void)self;
    if (!ret) return E_POINTER;
    *ret = NULL;
    if (!name) return E_FAIL;
    for (; *want && *name == (uint16_t)*want; name++, want++) {}
    if (*want || *name) return E_FAIL;
    return (*ret = make(dbmanager_vtbl, &IID_ILXDBManager, 0)) ? S_OK : E_OUTOFMEMORY;
}

static HRESULT DBManager_OpenCompany(Obj *self, int32_t id, int32_t mode, void **ret)
{
    (void)self; (void)mode;
    if (!ret) return E_POINTER;
    if (!(*ret = make(database_vtbl, &IID_ILXDatabase, id))) return E_OUTOFMEMORY;
    opened_id = id;
    return S_OK;
}

static HRESULT DBManager_get_ActiveCompanyGUID(Obj *self, BSTR *ret)
{
    size_t i, n = strlen(active_guid);
    uint32_t *mem;
    (void)self;
    if (!ret) return E_POINTER;
    if (!(mem = malloc(4 + n * 2 + 2))) return E_OUTOFMEMORY;
    *mem = (uint32_t)(n * 2);
    *ret = (BSTR)(mem + 1);
    for (i = 0; i <= n; i++) (*ret)[i] = (uint8_t)active_guid[i];
    return S_OK;
}

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t ctx, const GUID *iid, void **out)
{
    (void)ctx;
    if (!out) return E_POINTER;
    *out = NULL;
    if (outer || !clsid || !iid || !same(clsid, &CLSID_Application)) return REGDB_E_CLASSNOTREG;
    if (!same(iid, &IID_IUnknown) && !same(iid, &IID_IApplication2)) return E_NOINTERFACE;
    return (*out = make(application_vtbl, &IID_IApplication2, 0)) ? S_OK : E_OUTOFMEMORY;
}

void HostActivateCompany(int32_t id, const char *guid)
{
    active_id = id;
    strncpy(active_guid, guid ? guid : "", sizeof(active_guid) - 1);
}

int32_t HostActiveCompany(void) { return active_id; }
int32_t HostOpenedCompany(void) { return opened_id; }
