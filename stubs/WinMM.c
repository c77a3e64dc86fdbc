/* Stand-in for Windows' WinMM.dll (the multimedia API): there is no sound device here, so
   PlaySound plays nothing. It names the sound on standard error and answers TRUE where the
   named file can be opened, FALSE where it can't; a null name (stop, SND_PURGE) answers TRUE. */
#include <stdio.h>

int PlaySound(const char *name, int mod, int flags)
{
    FILE *file;

    if (name == NULL)
    {
        fprintf(stderr, "PlaySound: stop\n");
        return 1;
    }
    fprintf(stderr, "PlaySound: %s\n", name);
    file = fopen(name, "rb");
    if (file == NULL)
        return 0;
    fclose(file);
    return 1;
}
