/* Stand-in for the Windows shell (shell32.dll) on Linux: ShellExecute prints the verb and the
 * target it was asked to open to standard output and reports success. Nothing is opened. */
#include <stdio.h>

int ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters,
                 const char *directory, int show)
{
	printf("%s %s\n", operation ? operation : "", file ? file : "");
	fflush(stdout);
	return 42; /* a value above 32 means success */
}
