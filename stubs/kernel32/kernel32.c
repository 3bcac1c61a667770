/* Stand-in for Windows' kernel32.dll, which Linux lacks: only GetVolumeInformation, which the
   licence code (src/appKey.cs) calls for the serial number of the volume holding a path.  It
   answers the file system id of the nearest existing folder of that path (statvfs). */
#include <string.h>
#include <sys/statvfs.h>

long GetVolumeInformation(const char *path, char *volName, unsigned int volNameSize,
                          unsigned int *serial, unsigned int *maxComponent, unsigned int *flags,
                          char *fsName, unsigned int fsNameSize)
{
    char dir[4096];
    struct statvfs st;

    strncpy(dir, path ? path : "/", sizeof dir - 1);
    dir[sizeof dir - 1] = 0;
    while (statvfs(dir, &st) != 0) {
        char *slash = strrchr(dir, '/');
        if (slash == NULL)
            return 0;
        if (slash == dir)
            slash[1] = 0;
        else
            *slash = 0;
    }
    *serial = (unsigned int)st.f_fsid;
    *maxComponent = (unsigned int)st.f_namemax;
    *flags = 0;
    if (volName && volNameSize) volName[0] = 0;
    if (fsName && fsNameSize) fsName[0] = 0;
    return 1;
}
