/*
 * Stand-in for the native recovery engine (RecoveryEngine.dll), built as libRecoveryEngine.so.
 * It reads the folder named by DATARECOVERY_DISKS as the computer's disks:
 * <folder>/<disk>/<letter>/... Every regular file under a partition folder is one found item.
 * A top-level "$orphan" folder holds files that lost their folder, "$other/<letter>/..." files
 * whose folder lies on another drive. Strings are NUL-terminated UTF-8; dates are local time
 * as the number yyyyMMddHHmmss.
 */
#define _XOPEN_SOURCE 700
#include <ctype.h>
#include <dirent.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <time.h>

#define FILE_DELAY_MS 30 /* time each scanned file takes, so progress can be seen */

/* Matches PublicUntility.Recovery_FileItemInfo. */
typedef struct
{
    char *filename;
    char *fullpath;           /* "C:\dir\sub\", "" when the folder is lost */
    char *extension;          /* lower case, no dot, "" for none */
    uint64_t file_Size;
    uint64_t createtime;      /* yyyyMMddHHmmss */
    uint64_t modifytime;
    int32_t recoveryProportion; /* share of the bytes stored, 0-100 */
} Recovery_FileItemInfo;

/* Matches PublicUntility.Recoverty_Disk_Partition_Info. */
typedef struct
{
    char *partName;           /* "C:\" */
    char *fsName;
    char *info;               /* label: the disk folder's name */
    uint64_t partTotalSize;
    uint64_t partFreeSize;
} Recoverty_Disk_Partition_Info;

typedef struct
{
    Recovery_FileItemInfo pub; /* first, so an item's address is its struct's */
    char *src;
} item_t;

typedef struct
{
    char *path;
    Recoverty_Disk_Partition_Info info;
} part_t;

typedef struct
{
    int nparts;
    part_t *parts;
} disk_t;

typedef struct
{
    char **v;
    size_t n, cap;
} strlist_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER; /* items and scan state */
static pthread_cond_t wake = PTHREAD_COND_INITIALIZER;
static pthread_mutex_t ctl = PTHREAD_MUTEX_INITIALIZER;  /* start, stop, disk table */

static disk_t *disks;
static int ndisks;
static int search_mode;

static item_t **items;
static uint64_t nitems, items_cap;
static int status;          /* 0 idle, 1 running, 2 over, 3 paused */
static int paused, stopping, thread_live;
static pthread_t thread;
static int scan_mode;
static uint64_t total_files, scanned_files;
static double busy_seconds;

static const char *const groups[] =
{
    /* 1 Email */ "|eml|emlx|msg|mbox|pst|ost|dbx|",
    /* 2 Video */ "|mp4|m4v|avi|mkv|mov|wmv|flv|mpg|mpeg|3gp|webm|rm|rmvb|vob|ts|",
    /* 3 Image */ "|jpg|jpeg|png|gif|bmp|tif|tiff|ico|webp|psd|heic|svg|cr2|nef|raw|",
    /* 4 Audio */ "|mp3|wav|wma|aac|flac|ogg|m4a|amr|mid|midi|ape|aiff|",
    /* 5 Document */ "|txt|log|csv|md|rtf|doc|docx|xls|xlsx|ppt|pptx|pdf|odt|ods|odp|wps|xml|htm|html|mht|",
    /* 6 Archive */ "|zip|rar|7z|gz|tgz|tar|bz2|xz|cab|iso|arj|"
};

static char *dup_str(const char *s)
{
    char *d = malloc(strlen(s) + 1);
    strcpy(d, s);
    return d;
}

static char *join(const char *a, const char *b)
{
    char *d = malloc(strlen(a) + strlen(b) + 2);
    sprintf(d, "%s/%s", a, b);
    return d;
}

static void list_add(strlist_t *l, char *s)
{
    if (l->n == l->cap)
    {
        l->cap = l->cap ? l->cap * 2 : 64;
        l->v = realloc(l->v, l->cap * sizeof(char *));
    }
    l->v[l->n++] = s;
}

static void list_free(strlist_t *l)
{
    size_t i;
    for (i = 0; i < l->n; i++)
    {
        free(l->v[i]);
    }
    free(l->v);
    l->v = NULL;
    l->n = l->cap = 0;
}

static int cmp_str(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

/* The entries of a folder in name order, without "." and "..". */
static void read_dir(const char *path, strlist_t *out)
{
    DIR *d = opendir(path);
    struct dirent *e;
    if (!d)
    {
        return;
    }
    while ((e = readdir(d)) != NULL)
    {
        if (strcmp(e->d_name, ".") != 0 && strcmp(e->d_name, "..") != 0)
        {
            list_add(out, dup_str(e->d_name));
        }
    }
    closedir(d);
    if (out->n > 1)
    {
        qsort(out->v, out->n, sizeof(char *), cmp_str);
    }
}

static int is_dir(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

static int is_letter_name(const char *s)
{
    return isalpha((unsigned char)s[0]) && s[1] == '\0';
}

/* mount-table escapes such as \040 for a space */
static void unescape(char *s)
{
    char *o = s;
    while (*s)
    {
        if (s[0] == '\\' && s[1] >= '0' && s[1] <= '7' && s[2] >= '0' && s[2] <= '7' && s[3] >= '0' && s[3] <= '7')
        {
            *o++ = (char)((s[1] - '0') * 64 + (s[2] - '0') * 8 + (s[3] - '0'));
            s += 4;
        }
        else
        {
            *o++ = *s++;
        }
    }
    *o = '\0';
}

/* The type of the file system a folder lies on, from the mount table ("unknown" without one). */
static char *fs_type(const char *path)
{
    char best[256] = "unknown";
    size_t best_len = 0;
    char line[4096], dev[1024], mnt[2048], type[256];
    char *real = realpath(path, NULL);
    FILE *f = real ? fopen("/proc/self/mounts", "r") : NULL;
    if (f)
    {
        while (fgets(line, sizeof line, f))
        {
            size_t n;
            if (sscanf(line, "%1023s %2047s %255s", dev, mnt, type) != 3)
            {
                continue;
            }
            unescape(mnt);
            n = strlen(mnt);
            /* the deepest mount point holding the folder; a later mount hides an earlier one */
            if (strncmp(real, mnt, n) == 0 && (real[n] == '/' || real[n] == '\0' || n == 1) && n >= best_len)
            {
                best_len = n;
                strcpy(best, type);
            }
        }
        fclose(f);
    }
    free(real);
    return dup_str(best);
}

static void free_disks(void)
{
    int i, j;
    for (i = 0; i < ndisks; i++)
    {
        for (j = 0; j < disks[i].nparts; j++)
        {
            part_t *p = &disks[i].parts[j];
            free(p->path);
            free(p->info.partName);
            free(p->info.fsName);
            free(p->info.info);
        }
        free(disks[i].parts);
    }
    free(disks);
    disks = NULL;
    ndisks = 0;
}

static void load_disks(void)
{
    const char *root = getenv("DATARECOVERY_DISKS");
    strlist_t names = { 0 }, letters;
    size_t i, j;
    free_disks();
    if (!root || !*root)
    {
        return;
    }
    read_dir(root, &names);
    disks = calloc(names.n ? names.n : 1, sizeof(disk_t));
    for (i = 0; i < names.n; i++)
    {
        char *dpath = join(root, names.v[i]);
        disk_t *d;
        if (!is_dir(dpath))
        {
            free(dpath);
            continue;
        }
        d = &disks[ndisks++];
        memset(&letters, 0, sizeof letters);
        read_dir(dpath, &letters);
        d->parts = calloc(letters.n ? letters.n : 1, sizeof(part_t));
        for (j = 0; j < letters.n; j++)
        {
            char *ppath = join(dpath, letters.v[j]);
            struct statvfs vfs;
            part_t *p;
            if (!is_letter_name(letters.v[j]) || !is_dir(ppath))
            {
                free(ppath);
                continue;
            }
            p = &d->parts[d->nparts++];
            p->path = ppath;
            p->info.partName = malloc(4);
            sprintf(p->info.partName, "%c:\\", toupper((unsigned char)letters.v[j][0]));
            p->info.fsName = fs_type(ppath);
            p->info.info = dup_str(names.v[i]);
            if (statvfs(ppath, &vfs) == 0)
            {
                p->info.partTotalSize = (uint64_t)vfs.f_blocks * vfs.f_frsize;
                p->info.partFreeSize = (uint64_t)vfs.f_bavail * vfs.f_frsize;
            }
        }
        list_free(&letters);
        free(dpath);
    }
    list_free(&names);
}

static void free_items(void)
{
    uint64_t i;
    for (i = 0; i < nitems; i++)
    {
        free(items[i]->pub.filename);
        free(items[i]->pub.fullpath);
        free(items[i]->pub.extension);
        free(items[i]->src);
        free(items[i]);
    }
    free(items);
    items = NULL;
    nitems = items_cap = 0;
}

static item_t *get_item(uint64_t index)
{
    return index >= 1 && index <= nitems ? items[index - 1] : NULL;
}

/* Waits while paused; nonzero once the scan is to end. */
static int wait_or_stop(void)
{
    int stop;
    pthread_mutex_lock(&lock);
    while (paused && !stopping)
    {
        pthread_cond_wait(&wake, &lock);
    }
    stop = stopping;
    pthread_mutex_unlock(&lock);
    return stop;
}

/* Relative paths ("dir/sub/name") of every regular file under base/rel. */
static void collect(const char *base, const char *rel, strlist_t *out)
{
    char *dir = *rel ? join(base, rel) : dup_str(base);
    strlist_t names = { 0 };
    size_t i;
    read_dir(dir, &names);
    for (i = 0; i < names.n && !wait_or_stop(); i++)
    {
        char *r = *rel ? join(rel, names.v[i]) : dup_str(names.v[i]);
        char *full = join(base, r);
        struct stat st;
        if (lstat(full, &st) != 0)
        {
            free(r);
        }
        else if (S_ISDIR(st.st_mode))
        {
            collect(base, r, out);
            free(r);
        }
        else if (S_ISREG(st.st_mode))
        {
            list_add(out, r);
        }
        else
        {
            free(r);
        }
        free(full);
    }
    list_free(&names);
    free(dir);
}

static uint64_t local_stamp(time_t t)
{
    struct tm tm;
    if (!localtime_r(&t, &tm))
    {
        return 0;
    }
    return (uint64_t)(tm.tm_year + 1900) * 10000000000ULL + (uint64_t)(tm.tm_mon + 1) * 100000000ULL
        + (uint64_t)tm.tm_mday * 1000000ULL + (uint64_t)tm.tm_hour * 10000ULL
        + (uint64_t)tm.tm_min * 100ULL + (uint64_t)tm.tm_sec;
}

/* The folder a base-mode item shows: "C:\dir\sub\", "E:\dir\" for $other/E/dir, "" when lost. */
static char *item_folder(char letter, const char *rel)
{
    const char *slash = strrchr(rel, '/');
    size_t n = slash ? (size_t)(slash - rel) : 0;
    char *dirs = malloc(n + 2);
    char *out, *p;
    memcpy(dirs, rel, n);
    dirs[n] = '\0';
    p = dirs;
    if (strncmp(rel, "$orphan/", 8) == 0)
    {
        free(dirs);
        return dup_str("");
    }
    if (strncmp(rel, "$other/", 7) == 0)
    {
        /* "$other/E" or "$other/E/..." with E a single letter */
        if (!(n > 7 && isalpha((unsigned char)dirs[7]) && (dirs[8] == '\0' || dirs[8] == '/')))
        {
            free(dirs);
            return dup_str("");
        }
        letter = dirs[7];
        p = dirs[8] ? dirs + 9 : dirs + 8;
    }
    out = malloc(strlen(p) + 5);
    sprintf(out, "%c:\\%s%s", toupper((unsigned char)letter), p, *p ? "\\" : "");
    for (p = out + 3; *p; p++)
    {
        if (*p == '/')
        {
            *p = '\\';
        }
    }
    free(dirs);
    return out;
}

static item_t *make_item(const char *base, char letter, const char *rel, int mode, uint64_t index)
{
    struct stat st;
    item_t *it;
    const char *name = strrchr(rel, '/');
    const char *dot;
    char *p;
    char *src = join(base, rel);
    uint64_t stored;
    if (lstat(src, &st) != 0 || !S_ISREG(st.st_mode))
    {
        free(src);
        return NULL;
    }
    name = name ? name + 1 : rel;
    dot = strrchr(name, '.');
    it = calloc(1, sizeof(item_t));
    it->src = src;
    it->pub.extension = dup_str(dot && dot != name ? dot + 1 : "");
    for (p = it->pub.extension; *p; p++)
    {
        *p = (char)tolower((unsigned char)*p);
    }
    if (mode == 1)
    {
        /* found by content: a numbered name keeping the extension, no folder */
        it->pub.filename = malloc(strlen(it->pub.extension) + 24);
        sprintf(it->pub.filename, "%08llu%s%s", (unsigned long long)index,
            *it->pub.extension ? "." : "", it->pub.extension);
        it->pub.fullpath = dup_str("");
    }
    else
    {
        it->pub.filename = dup_str(name);
        it->pub.fullpath = item_folder(letter, rel);
    }
    it->pub.file_Size = (uint64_t)st.st_size;
    it->pub.createtime = local_stamp(st.st_ctime);
    it->pub.modifytime = local_stamp(st.st_mtime);
    stored = (uint64_t)st.st_blocks * 512;
    if (st.st_size == 0 || stored == 0)
    {
        it->pub.recoveryProportion = 0;
    }
    else if (stored >= (uint64_t)st.st_size)
    {
        it->pub.recoveryProportion = 100;
    }
    else
    {
        /* partly stored: always between 1 and 99, so it shows Poor */
        int share = (int)(stored * 100 / (uint64_t)st.st_size);
        it->pub.recoveryProportion = share < 1 ? 1 : share > 99 ? 99 : share;
    }
    return it;
}

static double now_seconds(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

typedef struct
{
    char *base;
    char letter;
    int mode;
} job_t;

static void *scan_thread(void *arg)
{
    job_t *job = arg;
    strlist_t files = { 0 };
    size_t i;
    uint64_t found = 0;
    struct timespec delay = { 0, FILE_DELAY_MS * 1000000L };
    /* count first, so progress is the share of files walked */
    collect(job->base, "", &files);
    pthread_mutex_lock(&lock);
    total_files = files.n;
    pthread_mutex_unlock(&lock);
    for (i = 0; i < files.n && !wait_or_stop(); i++)
    {
        double start = now_seconds();
        item_t *it = make_item(job->base, job->letter, files.v[i], job->mode, found + 1);
        if (it)
        {
            pthread_mutex_lock(&lock);
            if (nitems == items_cap)
            {
                items_cap = items_cap ? items_cap * 2 : 256;
                items = realloc(items, items_cap * sizeof(item_t *));
            }
            items[nitems++] = it;
            pthread_mutex_unlock(&lock);
            found++;
        }
        nanosleep(&delay, NULL);
        pthread_mutex_lock(&lock);
        scanned_files++;
        busy_seconds += now_seconds() - start;
        pthread_mutex_unlock(&lock);
    }
    list_free(&files);
    free(job->base);
    free(job);
    pthread_mutex_lock(&lock);
    status = 2;
    paused = 0;
    pthread_mutex_unlock(&lock);
    return NULL;
}

/* Ends a running scan and waits for its thread; the caller holds ctl. */
static void stop_scan(void)
{
    if (!thread_live)
    {
        return;
    }
    pthread_mutex_lock(&lock);
    stopping = 1;
    paused = 0;
    pthread_cond_broadcast(&wake);
    pthread_mutex_unlock(&lock);
    pthread_join(thread, NULL);
    thread_live = 0;
}

/* 0 base mode (deleted files with names and folders), 1 RAW (by content). 0, or -1 for others. */
int doremisDrcoverySetSeachMode(int mode)
{
    if (mode != 0 && mode != 1)
    {
        return -1;
    }
    search_mode = mode;
    return 0;
}

/* Reads the disks folder again; the number of disks. */
int doremisDrcoverySearchDisk(void)
{
    int n;
    pthread_mutex_lock(&ctl);
    load_disks();
    n = ndisks;
    pthread_mutex_unlock(&ctl);
    return n;
}

int doremisDrcoveryGetDiskPartCount(int disk)
{
    int n;
    pthread_mutex_lock(&ctl);
    n = disk >= 0 && disk < ndisks ? disks[disk].nparts : 0;
    pthread_mutex_unlock(&ctl);
    return n;
}

/* info: the partition's struct, valid until the next SearchDisk or UnInit. 0, or -1. */
int doremisDrcoveryGetDiskPartInfo(void **info, int part, int disk)
{
    int ret = -1;
    pthread_mutex_lock(&ctl);
    *info = NULL;
    if (disk >= 0 && disk < ndisks && part >= 0 && part < disks[disk].nparts)
    {
        *info = &disks[disk].parts[part].info;
        ret = 0;
    }
    pthread_mutex_unlock(&ctl);
    return ret;
}

/* Scans partition part of disk in the background, dropping the items found before. 0 when started. */
int doremisDrcoverySearchStart(int part, int disk)
{
    job_t *job;
    int ret = -1;
    pthread_mutex_lock(&ctl);
    if (!disks)
    {
        load_disks();
    }
    stop_scan();
    if (disk >= 0 && disk < ndisks && part >= 0 && part < disks[disk].nparts)
    {
        job = malloc(sizeof(job_t));
        job->base = dup_str(disks[disk].parts[part].path);
        job->letter = disks[disk].parts[part].info.partName[0];
        job->mode = search_mode;
        pthread_mutex_lock(&lock);
        free_items();
        status = 1;
        paused = stopping = 0;
        scan_mode = job->mode;
        total_files = scanned_files = 0;
        busy_seconds = 0;
        pthread_mutex_unlock(&lock);
        if (pthread_create(&thread, NULL, scan_thread, job) == 0)
        {
            thread_live = 1;
            ret = 0;
        }
        else
        {
            pthread_mutex_lock(&lock);
            status = 0;
            pthread_mutex_unlock(&lock);
            free(job->base);
            free(job);
        }
    }
    pthread_mutex_unlock(&ctl);
    return ret;
}

/* Ends the scan, keeping what was found. */
int doremisDrcoverySearchStop(void)
{
    pthread_mutex_lock(&ctl);
    stop_scan();
    pthread_mutex_unlock(&ctl);
    return 0;
}

int doremisDrcoverySearchPause(void)
{
    pthread_mutex_lock(&lock);
    if (status == 1)
    {
        paused = 1;
        status = 3;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int doremisDrcoverySearchResume(void)
{
    pthread_mutex_lock(&lock);
    if (status == 3)
    {
        paused = 0;
        status = 1;
        pthread_cond_broadcast(&wake);
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

/* Ends the scan and drops the disk list; the items stay, so the project can still be saved. */
int doremisDrcoveryUnInit(void)
{
    pthread_mutex_lock(&ctl);
    stop_scan();
    free_disks();
    pthread_mutex_unlock(&ctl);
    return 0;
}

/* 0 idle, 1 running, 3 paused, 2 over. */
int doremisDrcoveryGetStatus(void)
{
    int s;
    pthread_mutex_lock(&lock);
    s = status;
    pthread_mutex_unlock(&lock);
    return s;
}

/* Percent of the partition's files scanned. */
int doremisDrcoveryGetProgressValue(void)
{
    int v;
    pthread_mutex_lock(&lock);
    if (total_files > 0)
    {
        v = (int)(scanned_files * 100 / total_files);
    }
    else
    {
        v = status == 2 ? 100 : 0;
    }
    pthread_mutex_unlock(&lock);
    return v;
}

/* Estimated time left: microseconds in base mode, seconds in RAW mode. */
int64_t doremisDrcoveryGetRemainingTime(void)
{
    double left = 0;
    int raw;
    pthread_mutex_lock(&lock);
    raw = scan_mode == 1;
    if ((status == 1 || status == 3) && total_files > 0)
    {
        double per_file = scanned_files ? busy_seconds / scanned_files : FILE_DELAY_MS / 1000.0;
        left = (double)(total_files - scanned_files) * per_file;
    }
    pthread_mutex_unlock(&lock);
    return raw ? (int64_t)(left + 0.999) : (int64_t)(left * 1000000);
}

/* The number of items found so far; they are indexed 1 to this number. */
uint64_t doremisDrcoveryCurrentSearchCount(void)
{
    uint64_t n;
    pthread_mutex_lock(&lock);
    n = nitems;
    pthread_mutex_unlock(&lock);
    return n;
}

/* info: item index's struct, valid until the next SearchStart. 0, or -1 for no such item. */
int doremisDrcoveryGetSearchIndexdata(void **info, uint64_t index)
{
    item_t *it;
    pthread_mutex_lock(&lock);
    it = get_item(index);
    *info = it ? &it->pub : NULL;
    pthread_mutex_unlock(&lock);
    return it ? 0 : -1;
}

/* The group of an extension: 0 Other, 1 Email, 2 Video, 3 Image, 4 Audio, 5 Document, 6 Archive. */
int doremisDrcoveryGetFileGrounpType(const char *extension)
{
    char key[40];
    size_t i, n = extension ? strlen(extension) : 0;
    if (n == 0 || n > sizeof key - 3)
    {
        return 0;
    }
    key[0] = '|';
    for (i = 0; i < n; i++)
    {
        key[i + 1] = (char)tolower((unsigned char)extension[i]);
    }
    key[n + 1] = '|';
    key[n + 2] = '\0';
    for (i = 0; i < sizeof groups / sizeof groups[0]; i++)
    {
        if (strstr(groups[i], key))
        {
            return (int)i + 1;
        }
    }
    return 0;
}

static char *item_source(uint64_t index)
{
    item_t *it;
    char *src;
    pthread_mutex_lock(&lock);
    it = get_item(index);
    src = it ? dup_str(it->src) : NULL;
    pthread_mutex_unlock(&lock);
    return src;
}

/* Copies the item's first size bytes into buffer (zeros past its end). 0, or -1. */
int doremisDrcoverySaveItemBuffer(uint64_t index, void *buffer, int size, int reserved)
{
    char *src = item_source(index);
    FILE *f = src ? fopen(src, "rb") : NULL;
    size_t got;
    (void)reserved;
    free(src);
    if (!f || size < 0)
    {
        if (f)
        {
            fclose(f);
        }
        return -1;
    }
    got = fread(buffer, 1, (size_t)size, f);
    memset((char *)buffer + got, 0, (size_t)size - got);
    fclose(f);
    return 0;
}

/* Writes the item's bytes to path (UTF-16, "\" read as "/"). 0, or -1. */
int doremisDrcoverySaveItemFile(uint64_t index, const uint16_t *path)
{
    char *src = item_source(index);
    char *dst, *o;
    char buf[65536];
    size_t n, len = 0;
    FILE *in, *out;
    int ret = 0;
    if (!src || !path)
    {
        free(src);
        return -1;
    }
    while (path[len])
    {
        len++;
    }
    dst = o = malloc(len * 3 + 1);
    for (n = 0; n < len; n++)
    {
        uint32_t c = path[n];
        if (c >= 0xD800 && c < 0xDC00 && n + 1 < len && path[n + 1] >= 0xDC00 && path[n + 1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (path[++n] - 0xDC00);
        }
        if (c == '\\')
        {
            *o++ = '/';
        }
        else if (c < 0x80)
        {
            *o++ = (char)c;
        }
        else if (c < 0x800)
        {
            *o++ = (char)(0xC0 | c >> 6);
            *o++ = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            *o++ = (char)(0xE0 | c >> 12);
            *o++ = (char)(0x80 | (c >> 6 & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            *o++ = (char)(0xF0 | c >> 18);
            *o++ = (char)(0x80 | (c >> 12 & 0x3F));
            *o++ = (char)(0x80 | (c >> 6 & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *o = '\0';
    in = fopen(src, "rb");
    out = in ? fopen(dst, "wb") : NULL;
    free(src);
    free(dst);
    if (!out)
    {
        if (in)
        {
            fclose(in);
        }
        return -1;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
    {
        if (fwrite(buf, 1, n, out) != n)
        {
            ret = -1;
            break;
        }
    }
    if (ferror(in))
    {
        ret = -1;
    }
    fclose(in);
    if (fclose(out) != 0)
    {
        ret = -1;
    }
    return ret;
}

/* Writes one line per item: index, folder, name, size, status (Good, Poor, Bad), tab-separated. */
int doremisDrcoverySaveProject(const char *path)
{
    FILE *f = path ? fopen(path, "w") : NULL;
    uint64_t i;
    int ret = 0;
    if (!f)
    {
        return -1;
    }
    pthread_mutex_lock(&lock);
    for (i = 0; i < nitems; i++)
    {
        Recovery_FileItemInfo *p = &items[i]->pub;
        const char *state = p->recoveryProportion == 100 ? "Good" : p->recoveryProportion == 0 ? "Bad" : "Poor";
        if (fprintf(f, "%llu\t%s\t%s\t%llu\t%s\n", (unsigned long long)(i + 1), p->fullpath, p->filename,
            (unsigned long long)p->file_Size, state) < 0)
        {
            ret = -1;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    if (fclose(f) != 0)
    {
        ret = -1;
    }
    return ret;
}
