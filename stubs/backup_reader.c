/*
 * Stand-in for the native phone-backup reader (BackupReader.dll, loaded as libBackupReader.so).
 * Instead of the phone backups a computer keeps, it reads a folder on this machine named by
 * the environment variable DATARECOVERY_BACKUPS (the backup store):
 *
 *   $DATARECOVERY_BACKUPS/
 *     <backup>/            one subfolder per backup, listed in byte order of their names
 *                          (names starting with "." are left out)
 *       Info.txt           the device, one "key=value" a line: DeviceName=, ProductType=,
 *                          ProductVersion=, SerialNumber= (other lines are ignored, a missing
 *                          key or file gives "")
 *       *.jpg *.jpeg *.png *.gif *.bmp *.tif *.tiff
 *                          the camera roll: every file directly in the backup folder with one
 *                          of these extensions (any case), in byte order of their names
 *       Contacts.txt       one contact a line, 18 tab-separated fields: FirstName, LastName,
 *                          NickName, Mobile, Home, Main, Work, Iphone, OtherMobile, HomePage,
 *                          HomeEmail, WorkEmail, OtherEmail, BirthDay, Group, Note,
 *                          Organization, Department
 *       Notes.txt          one note a line: Title, Text, CreateDate, ModifyDate, Author
 *       Messages.txt       one message a line: Address, Date, Text, Flags ("2" received,
 *                          anything else sent)
 *
 * The text files are UTF-8; dates are local time "yyyyMMddHHmmss". Empty lines are skipped, a
 * line ending "\r\n" is taken as "\n", missing trailing fields are "" and extra ones ignored;
 * a field cannot hold a tab or a line break.
 *
 * doremiSoftITRCBackUpCount lists the backups; GetBackupDeviceByIndex hands out one of them
 * (BackupPathchar is the backup folder's absolute path, NUL-padded; a backup whose path does
 * not fit is not listed). ScanBackupDeviceByIndex reads the chosen backup; the Get calls then
 * hand out its lists (a zero pointer when there is none of a kind). Every node and string stays
 * allocated until the next scan (backup nodes: until the next count). Strings are UTF-8.
 */
#define _XOPEN_SOURCE 700
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define BACKUP_PATH_SIZE 1024

typedef struct
{
    char BackupPathchar[BACKUP_PATH_SIZE];
    char *DeviceName;
    char *ProductType;
    char *ProductVersion;
    char *SerialNumber;
} BackupDeviceNode;

typedef struct
{
    char *Key;
    char *Name;
} BackupFileNode;

typedef struct DicmImageList
{
    BackupFileNode *PtrBackupFileNode;
    struct DicmImageList *NextDicmImageList;
} DicmImageList;

typedef struct ABPerson
{
    char *PersonFirstName;
    char *PersonLastName;
    char *PersonNickName;
    char *PersonMobile;
    char *PersonHome;
    char *PersonMain;
    char *PersonWork;
    char *PersonIphone;
    char *PersonOhterMobile;
    char *PersonHomePage;
    char *PersonHomeEmail;
    char *PersonWorkEmail;
    char *PersonOtherEmail;
    char *PersonBirthDay;
    char *PersonGroup;
    char *PersonNote;
    char *PersonOrganzation;
    char *PersonDepartment;
    struct ABPerson *NextPerson;
} ABPerson;

typedef struct SMessage
{
    char *Address;
    char *Date;
    char *Text;
    char *SMessageFlags;
    struct SMessage *NextSmessage;
} SMessage;

typedef struct Notes
{
    char *Title;
    char *Text;
    char *Createdate;
    char *Modifdate;
    char *Author;
    struct Notes *NextNotes;
} Notes;

/* A pool remembers its blocks so that a whole set of lists is freed at once. */
typedef struct
{
    void **blocks;
    size_t count;
    size_t cap;
} Pool;

static Pool device_pool;
static BackupDeviceNode *devices;
static int device_count = -1; /* -1: not listed yet */

static Pool scan_pool;
static DicmImageList *images;
static intptr_t image_count;
static ABPerson *persons;
static int person_count;
static Notes *notes;
static int note_count;
static SMessage *messages;
static int message_count;

static void *pool_alloc(Pool *pool, size_t size)
{
    void *block;
    if (pool->count == pool->cap)
    {
        pool->cap = pool->cap ? pool->cap * 2 : 64;
        pool->blocks = realloc(pool->blocks, pool->cap * sizeof(void *));
        if (!pool->blocks)
            abort();
    }
    block = calloc(1, size ? size : 1);
    if (!block)
        abort();
    pool->blocks[pool->count++] = block;
    return block;
}

static char *pool_strdup(Pool *pool, const char *s)
{
    char *copy = pool_alloc(pool, strlen(s) + 1);
    strcpy(copy, s);
    return copy;
}

static void pool_free(Pool *pool)
{
    size_t i;
    for (i = 0; i < pool->count; i++)
        free(pool->blocks[i]);
    free(pool->blocks);
    pool->blocks = NULL;
    pool->count = 0;
    pool->cap = 0;
}

/* dir + "/" + name in a new malloc'd string. */
static char *join_path(const char *dir, const char *name)
{
    size_t len = strlen(dir);
    char *path = malloc(len + strlen(name) + 2);
    if (!path)
        abort();
    strcpy(path, dir);
    path[len] = '/';
    strcpy(path + len + 1, name);
    return path;
}

static int compare_names(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

/* The sorted names of dir's subfolders (want_dirs) or regular files; the caller frees them. */
static int list_dir(const char *dir, int want_dirs, char ***names)
{
    DIR *d = opendir(dir);
    struct dirent *entry;
    struct stat st;
    int count = 0, cap = 0;
    *names = NULL;
    if (!d)
        return 0;
    while ((entry = readdir(d)) != NULL)
    {
        char *path;
        int keep;
        if (entry->d_name[0] == '.')
            continue;
        path = join_path(dir, entry->d_name);
        keep = stat(path, &st) == 0 && (want_dirs ? S_ISDIR(st.st_mode) : S_ISREG(st.st_mode));
        free(path);
        if (!keep)
            continue;
        if (count == cap)
        {
            cap = cap ? cap * 2 : 16;
            *names = realloc(*names, cap * sizeof(char *));
            if (!*names)
                abort();
        }
        (*names)[count] = malloc(strlen(entry->d_name) + 1);
        if (!(*names)[count])
            abort();
        strcpy((*names)[count++], entry->d_name);
    }
    closedir(d);
    if (count > 1)
        qsort(*names, count, sizeof(char *), compare_names);
    return count;
}

static void free_names(char **names, int count)
{
    int i;
    for (i = 0; i < count; i++)
        free(names[i]);
    free(names);
}

/* The next non-empty line of f without its line end, in *buf; NULL at the end. */
static char *read_line(FILE *f, char **buf, size_t *cap)
{
    while (getline(buf, cap, f) != -1)
    {
        (*buf)[strcspn(*buf, "\r\n")] = '\0';
        if ((*buf)[0] != '\0')
            return *buf;
    }
    return NULL;
}

/* Splits the next non-empty line at tabs into n fields copied into the scan pool. */
static int read_record(FILE *f, char **buf, size_t *cap, char **fields, int n)
{
    char *p;
    int i;
    if (!read_line(f, buf, cap))
        return 0;
    p = *buf;
    for (i = 0; i < n; i++)
    {
        char *tab = p ? strchr(p, '\t') : NULL;
        if (tab)
            *tab = '\0';
        fields[i] = pool_strdup(&scan_pool, p ? p : "");
        p = tab ? tab + 1 : NULL;
    }
    return 1;
}

static FILE *open_in(const char *dir, const char *name)
{
    char *path = join_path(dir, name);
    FILE *f = fopen(path, "r");
    free(path);
    return f;
}

static void read_info(const char *dir, BackupDeviceNode *node)
{
    static const char *keys[4] = { "DeviceName", "ProductType", "ProductVersion", "SerialNumber" };
    char **values[4];
    FILE *f = open_in(dir, "Info.txt");
    char *buf = NULL;
    size_t cap = 0;
    int i;
    values[0] = &node->DeviceName;
    values[1] = &node->ProductType;
    values[2] = &node->ProductVersion;
    values[3] = &node->SerialNumber;
    for (i = 0; i < 4; i++)
        *values[i] = NULL;
    while (f && read_line(f, &buf, &cap))
    {
        char *eq = strchr(buf, '=');
        if (!eq)
            continue;
        *eq = '\0';
        for (i = 0; i < 4; i++)
        {
            if (strcmp(buf, keys[i]) == 0)
                *values[i] = pool_strdup(&device_pool, eq + 1);
        }
    }
    for (i = 0; i < 4; i++)
    {
        if (!*values[i])
            *values[i] = pool_strdup(&device_pool, "");
    }
    free(buf);
    if (f)
        fclose(f);
}

static void list_devices(void)
{
    const char *store = getenv("DATARECOVERY_BACKUPS");
    char *root, **names;
    int count, i;
    pool_free(&device_pool);
    devices = NULL;
    device_count = 0;
    if (!store || !*store || !(root = realpath(store, NULL)))
        return;
    count = list_dir(root, 1, &names);
    devices = pool_alloc(&device_pool, count * sizeof(BackupDeviceNode));
    for (i = 0; i < count; i++)
    {
        char *path = join_path(root, names[i]);
        if (strlen(path) < BACKUP_PATH_SIZE)
        {
            BackupDeviceNode *node = &devices[device_count++];
            strcpy(node->BackupPathchar, path);
            read_info(path, node);
        }
        free(path);
    }
    free_names(names, count);
    free(root);
}

static int is_picture(const char *name)
{
    static const char *exts[] = { "jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff" };
    const char *dot = strrchr(name, '.');
    size_t i;
    if (!dot)
        return 0;
    for (i = 0; i < sizeof(exts) / sizeof(exts[0]); i++)
    {
        if (strcasecmp(dot + 1, exts[i]) == 0)
            return 1;
    }
    return 0;
}

static void read_images(const char *dir)
{
    static const char prefix[] = "Media/DCIM/100APPLE/";
    DicmImageList **tail = &images;
    char **names;
    int count = list_dir(dir, 0, &names), i;
    for (i = 0; i < count; i++)
    {
        DicmImageList *item;
        BackupFileNode *file;
        if (!is_picture(names[i]))
            continue;
        file = pool_alloc(&scan_pool, sizeof(BackupFileNode));
        file->Key = pool_strdup(&scan_pool, names[i]);
        file->Name = pool_alloc(&scan_pool, sizeof(prefix) + strlen(names[i]));
        strcpy(file->Name, prefix);
        strcat(file->Name, names[i]);
        item = pool_alloc(&scan_pool, sizeof(DicmImageList));
        item->PtrBackupFileNode = file;
        *tail = item;
        tail = &item->NextDicmImageList;
        image_count++;
    }
    free_names(names, count);
}

static void read_persons(const char *dir)
{
    FILE *f = open_in(dir, "Contacts.txt");
    ABPerson **tail = &persons;
    char *buf = NULL, *v[18];
    size_t cap = 0;
    if (!f)
        return;
    while (read_record(f, &buf, &cap, v, 18))
    {
        ABPerson *p = pool_alloc(&scan_pool, sizeof(ABPerson));
        p->PersonFirstName = v[0];
        p->PersonLastName = v[1];
        p->PersonNickName = v[2];
        p->PersonMobile = v[3];
        p->PersonHome = v[4];
        p->PersonMain = v[5];
        p->PersonWork = v[6];
        p->PersonIphone = v[7];
        p->PersonOhterMobile = v[8];
        p->PersonHomePage = v[9];
        p->PersonHomeEmail = v[10];
        p->PersonWorkEmail = v[11];
        p->PersonOtherEmail = v[12];
        p->PersonBirthDay = v[13];
        p->PersonGroup = v[14];
        p->PersonNote = v[15];
        p->PersonOrganzation = v[16];
        p->PersonDepartment = v[17];
        *tail = p;
        tail = &p->NextPerson;
        person_count++;
    }
    free(buf);
    fclose(f);
}

static void read_notes(const char *dir)
{
    FILE *f = open_in(dir, "Notes.txt");
    Notes **tail = &notes;
    char *buf = NULL, *v[5];
    size_t cap = 0;
    if (!f)
        return;
    while (read_record(f, &buf, &cap, v, 5))
    {
        Notes *n = pool_alloc(&scan_pool, sizeof(Notes));
        n->Title = v[0];
        n->Text = v[1];
        n->Createdate = v[2];
        n->Modifdate = v[3];
        n->Author = v[4];
        *tail = n;
        tail = &n->NextNotes;
        note_count++;
    }
    free(buf);
    fclose(f);
}

static void read_messages(const char *dir)
{
    FILE *f = open_in(dir, "Messages.txt");
    SMessage **tail = &messages;
    char *buf = NULL, *v[4];
    size_t cap = 0;
    if (!f)
        return;
    while (read_record(f, &buf, &cap, v, 4))
    {
        SMessage *m = pool_alloc(&scan_pool, sizeof(SMessage));
        m->Address = v[0];
        m->Date = v[1];
        m->Text = v[2];
        m->SMessageFlags = v[3];
        *tail = m;
        tail = &m->NextSmessage;
        message_count++;
    }
    free(buf);
    fclose(f);
}

/* Lists the backups again and returns how many there are. */
int doremiSoftITRCBackUpCount(void)
{
    list_devices();
    return device_count;
}

/* *node = the backup at index (from the last count); 0, or -1 for no such backup. */
int doremiSoftITRCGetBackupDeviceByIndex(int index, BackupDeviceNode **node)
{
    if (device_count < 0)
        list_devices();
    if (index < 0 || index >= device_count)
        return -1;
    *node = &devices[index];
    return 0;
}

/* Frees the last scan's lists and reads the backup at index; 0, or -1 for no such backup. */
int doremiSoftITRCScanBackupDeviceByIndex(int index)
{
    const char *dir;
    pool_free(&scan_pool);
    images = NULL;
    image_count = 0;
    persons = NULL;
    person_count = 0;
    notes = NULL;
    note_count = 0;
    messages = NULL;
    message_count = 0;
    if (device_count < 0)
        list_devices();
    if (index < 0 || index >= device_count)
        return -1;
    dir = devices[index].BackupPathchar;
    read_images(dir);
    read_persons(dir);
    read_notes(dir);
    read_messages(dir);
    return 0;
}

/* The camera roll of the last scan; *total is the number of pictures (the value itself). */
int doremiSoftITRCGetDICMImage(DicmImageList **list, intptr_t *total)
{
    *list = images;
    *total = image_count;
    return (int)image_count;
}

int doremiSoftITRCGetPerson(ABPerson **list)
{
    *list = persons;
    return person_count;
}

int doremiSoftITRCGetNotes(Notes **list)
{
    *list = notes;
    return note_count;
}

int doremiSoftITRCGetSMS(SMessage **list)
{
    *list = messages;
    return message_count;
}
