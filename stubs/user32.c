/*
 * Stand-in for Windows' user32, for Mono on Linux only (mapped by App.config).
 * It holds the two calls that ResultView makes: RegisterWindowMessage and
 * PostMessage. It is not the real user32 and reaches no window of another process.
 */
#include <string.h>
#include <stdlib.h>

static char *names[0x4000];
static int count;

/* The same id in 0xC000..0xFFFF for the same name, another id for another name. */
int RegisterWindowMessage(const char *name)
{
	int i;

	if (name == NULL || *name == '\0')
		return 0;
	for (i = 0; i < count; i++)
		if (strcmp(names[i], name) == 0)
			return 0xC000 + i;
	if (count == 0x4000)
		return 0;
	names[count] = strdup(name);
	return 0xC000 + count++;
}

/* No window of another Mono process can be reached from here: nothing is posted. */
int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
	return 0;
}
