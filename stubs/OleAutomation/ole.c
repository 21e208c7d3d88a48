/*
 * Stand-in for the Windows OLE functions that the program and the Word stand-in call: the running object table
 * (oleaut32: RegisterActiveObject, RevokeActiveObject, GetActiveObject) and the ProgID lookup (ole32:
 * CLSIDFromProgID, CLSIDFromProgIDEx). Built as liboleaut32.so and libole32.so, which Mono loads for
 * "oleaut32.dll" and "ole32.dll".
 *
 * There is no class registry here: a ProgID's CLSID is made from the ProgID's text, so that the same name always
 * gives the same CLSID. The table holds the registered objects of this process (COM objects that Mono made for
 * managed objects), in the order they were registered; GetActiveObject gives the earliest one still registered.
 */
#include <stdint.h>
#include <string.h>

#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_OUTOFMEMORY ((int32_t)0x8007000E)
#define MK_E_UNAVAILABLE ((int32_t)0x800401E3)
#define MAX_ENTRIES 64

typedef struct { unsigned char bytes[16]; } CLSID;
typedef struct IUnknown IUnknown;
typedef struct
{
    int32_t (*QueryInterface)(IUnknown *self, const void *iid, void **result);
    uint32_t (*AddRef)(IUnknown *self);
    uint32_t (*Release)(IUnknown *self);
} IUnknownVtbl;
struct IUnknown { IUnknownVtbl *lpVtbl; };

typedef struct
{
    uint32_t token;
    CLSID clsid;
    IUnknown *object;
} Entry;

static Entry entries[MAX_ENTRIES];
static uint32_t lastToken;

int32_t CLSIDFromProgID(const uint16_t *progId, CLSID *clsid)
{
    if (progId == NULL || clsid == NULL)
        return E_INVALIDARG;

    /* FNV-1a over the UTF-16 text, spread over the 16 bytes. */
    uint64_t hash = 1469598103934665603ULL;
    for (const uint16_t *c = progId; *c != 0; c++)
    {
        hash = (hash ^ *c) * 1099511628211ULL;
    }
    for (int i = 0; i < 16; i++)
    {
        hash = (hash ^ (uint64_t)i) * 1099511628211ULL;
        clsid->bytes[i] = (unsigned char)(hash >> 56);
    }
    return S_OK;
}

int32_t CLSIDFromProgIDEx(const uint16_t *progId, CLSID *clsid)
{
    return CLSIDFromProgID(progId, clsid);
}

int32_t RegisterActiveObject(IUnknown *object, const CLSID *clsid, uint32_t flags, uint32_t *token)
{
    if (object == NULL || clsid == NULL || token == NULL)
        return E_INVALIDARG;

    for (int i = 0; i < MAX_ENTRIES; i++)
    {
        if (entries[i].object == NULL)
        {
            object->lpVtbl->AddRef(object);
            entries[i].object = object;
            entries[i].clsid = *clsid;
            entries[i].token = ++lastToken;
            *token = entries[i].token;
            return S_OK;
        }
    }
    return E_OUTOFMEMORY;
}

int32_t RevokeActiveObject(uint32_t token, void *reserved)
{
    for (int i = 0; i < MAX_ENTRIES; i++)
    {
        if (entries[i].object != NULL && entries[i].token == token)
        {
            IUnknown *object = entries[i].object;
            entries[i].object = NULL;
            object->lpVtbl->Release(object);
            return S_OK;
        }
    }
    return E_INVALIDARG;
}

int32_t GetActiveObject(const CLSID *clsid, void *reserved, IUnknown **result)
{
    if (clsid == NULL || result == NULL)
        return E_INVALIDARG;

    Entry *earliest = NULL;
    for (int i = 0; i < MAX_ENTRIES; i++)
    {
        if (entries[i].object != NULL && memcmp(&entries[i].clsid, clsid, sizeof(CLSID)) == 0
            && (earliest == NULL || entries[i].token < earliest->token))
        {
            earliest = &entries[i];
        }
    }

    *result = NULL;
    if (earliest == NULL)
        return MK_E_UNAVAILABLE;

    earliest->object->lpVtbl->AddRef(earliest->object);
    *result = earliest->object;
    return S_OK;
}
