/*
 * Stand-in for the native WinLohnDB library (the payroll program's c-tree data access), which is
 * not available. Only the WL_* functions that 008_WinLohnBrowser calls are here. A data file is a
 * plain record file, as written by mktenant.py:
 *   int32 fixed record length, then per record: int32 record length, record bytes.
 * The first int32 of every record is its key (index 1). Records are stored plain, not encrypted.
 * Built by 008_WinLohnBrowser/WinLohnBrowser.csproj: gcc -shared -fPIC -o libWinLohnDB.so WinLohnDB.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
    int fixlen;      /* length of the fixed part */
    int count;       /* number of records */
    int *len;        /* length of each record */
    char **rec;      /* record bytes */
    int cur;         /* current record, -1 before the first read */
} WLFILE;

static int read_int(FILE *f, int *v)
{
    return fread(v, sizeof(int), 1, f) == 1;
}

/* Opens a data file and reads all its records; NULL when it cannot be read. */
void *WL_CreateHandle(const char *sFileName, int exclusive, int fNum)
{
    FILE *f = fopen(sFileName, "rb");
    WLFILE *h;
    int n, cap = 16;
    if (f == NULL)
        return NULL;
    h = calloc(1, sizeof(WLFILE));
    if (!read_int(f, &h->fixlen))
    {
        fclose(f);
        free(h);
        return NULL;
    }
    h->len = malloc(cap * sizeof(int));
    h->rec = malloc(cap * sizeof(char *));
    while (read_int(f, &n))
    {
        if (h->count == cap)
        {
            cap *= 2;
            h->len = realloc(h->len, cap * sizeof(int));
            h->rec = realloc(h->rec, cap * sizeof(char *));
        }
        h->rec[h->count] = calloc(1, n > h->fixlen ? n : h->fixlen);
        h->len[h->count] = n;
        if (fread(h->rec[h->count], 1, n, f) != (size_t)n)
        {
            free(h->rec[h->count]);
            break;
        }
        h->count++;
    }
    fclose(f);
    h->cur = -1;
    return h;
}

void WL_ReleaseHandle(void *handle)
{
    WLFILE *h = handle;
    int i;
    if (h == NULL)
        return;
    for (i = 0; i < h->count; i++)
        free(h->rec[i]);
    free(h->rec);
    free(h->len);
    free(h);
}

int WL_NbrOfRec(void *handle)
{
    return handle ? ((WLFILE *)handle)->count : 0;
}

/* Copies the fixed part of record i; c-tree's "end of file" error 101 when there is none. */
static int copy_record(WLFILE *h, int i, void *pData)
{
    if (h == NULL || i < 0 || i >= h->count)
        return 101;
    h->cur = i;
    memcpy(pData, h->rec[i], h->fixlen);
    return 0;
}

int WL_FirstRecord(void *handle, void *pData)
{
    return copy_record(handle, 0, pData);
}

int WL_NextRecord(void *handle, void *pData)
{
    WLFILE *h = handle;
    return copy_record(h, h ? h->cur + 1 : 0, pData);
}

/* Length of the current record, fixed and variable part. */
int WL_VRecordLength(void *handle)
{
    WLFILE *h = handle;
    if (h == NULL || h->cur < 0)
        return 0;
    return h->len[h->cur];
}

/* Reads the whole current record again, at most bufSiz bytes. */
short WL_ReReadVRecord(void *handle, void *pData, int bufSiz)
{
    WLFILE *h = handle;
    int n;
    if (h == NULL || h->cur < 0)
        return 101;
    n = h->len[h->cur] < bufSiz ? h->len[h->cur] : bufSiz;
    memcpy(pData, h->rec[h->cur], n);
    return 0;
}

/* Reads the record whose key (first int32) equals the int32 at ptarget. */
short WL_GetRecord(void *handle, int idx, const void *ptarget, void *pData)
{
    WLFILE *h = handle;
    int i;
    if (h == NULL || idx != 1)
        return 101;
    for (i = 0; i < h->count; i++)
        if (memcmp(h->rec[i], ptarget, sizeof(int)) == 0)
            return copy_record(h, i, pData);
    return 101;
}
