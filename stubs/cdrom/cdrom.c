/*
 * Stand-in for an optical drive (stubs/cdrom): an LD_PRELOAD library that makes the mount point
 * named by CDROM_MOUNT look like an ISO 9660 disc. Mono's DriveInfo reports DriveType.CDRom only
 * for a mount whose statfs type is ISO 9660, which these kernels cannot mount, so statfs and
 * statfs64 answer the real call and then set that type (0x9660) for that one path.
 * Build: cc -shared -fPIC -o libcdrom.so cdrom.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <sys/vfs.h>

#define ISO9660_SUPER_MAGIC 0x9660

static int is_cdrom (const char *path)
{
    const char *mount = getenv ("CDROM_MOUNT");
    return mount != NULL && path != NULL && strcmp (path, mount) == 0;
}

int statfs (const char *path, struct statfs *buf)
{
    int (*real) (const char *, struct statfs *) = dlsym (RTLD_NEXT, "statfs");
    int result = real (path, buf);
    if (result == 0 && is_cdrom (path))
        buf->f_type = ISO9660_SUPER_MAGIC;
    return result;
}

int statfs64 (const char *path, struct statfs64 *buf)
{
    int (*real) (const char *, struct statfs64 *) = dlsym (RTLD_NEXT, "statfs64");
    int result = real (path, buf);
    if (result == 0 && is_cdrom (path))
        buf->f_type = ISO9660_SUPER_MAGIC;
    return result;
}
