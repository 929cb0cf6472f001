/* Stand-in for the two kernel32.dll calls of NativeActivation on Linux: LoadLibrary loads a
 * library by path with dlopen; FreeLibrary answers that there is nothing more to free, so the
 * library stays mapped for the imports bound to it while its file can still be deleted. */
#include <dlfcn.h>

void *LoadLibrary(const char *path)
{
	return dlopen(path, RTLD_NOW | RTLD_GLOBAL);
}

int FreeLibrary(void *handle)
{
	return 0;
}
