/* Stand-in for the COM runtime's class activation (ole32), for Mono on a machine without COM:
   CoRegisterClassObject keeps the class factory of a CLSID, and CoCreateInstance asks that
   factory's IClassFactory::CreateInstance for the object. */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint8_t bytes[16]; } GUID;
typedef struct Unknown Unknown;

typedef struct
{
    HRESULT (*QueryInterface)(Unknown *self, const GUID *iid, void **object);
    uint32_t (*AddRef)(Unknown *self);
    uint32_t (*Release)(Unknown *self);
    HRESULT (*CreateInstance)(Unknown *self, Unknown *outer, const GUID *iid, void **object);
} ClassFactoryVtbl;

struct Unknown { ClassFactoryVtbl *vtbl; };

#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define MAX_CLASSES 64

/* {00000001-0000-0000-C000-000000000046} as it lies in memory. */
static const GUID IID_IClassFactory = { { 1, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

static struct { GUID clsid; Unknown *factory; } classes[MAX_CLASSES];
static int class_count;

static int find(const GUID *clsid)
{
    for (int i = 0; i < class_count; i++)
        if (memcmp(&classes[i].clsid, clsid, sizeof(GUID)) == 0)
            return i;
    return -1;
}

HRESULT CoRegisterClassObject(const GUID *clsid, Unknown *unknown, uint32_t context, uint32_t flags, uint32_t *cookie)
{
    int i = find(clsid);
    if (i < 0 && class_count == MAX_CLASSES)
        return (HRESULT)0x8007000E; /* E_OUTOFMEMORY */
    Unknown *factory;
    HRESULT hr = unknown->vtbl->QueryInterface(unknown, &IID_IClassFactory, (void **)&factory);
    if (hr < 0)
        return hr;
    if (i >= 0)
        classes[i].factory->vtbl->Release(classes[i].factory);
    else
        i = class_count++;
    classes[i].clsid = *clsid;
    classes[i].factory = factory;
    *cookie = (uint32_t)i + 1;
    return 0;
}

HRESULT CoCreateInstance(const GUID *clsid, Unknown *outer, uint32_t context, const GUID *iid, void **object)
{
    int i = find(clsid);
    *object = NULL;
    if (i < 0)
        return REGDB_E_CLASSNOTREG;
    return classes[i].factory->vtbl->CreateInstance(classes[i].factory, outer, iid, object);
}
