/* Stand-in for Mediapipe.Net's native mediapipe_c runtime: only the two resource hooks that
 * FileSystemMediaPipeResourceManager registers. They keep the callbacks; with no graph runtime
 * here, nothing calls them yet. */
#include <stdbool.h>

typedef const char *(*mp_path_resolver)(const char *path);
typedef bool (*mp_resource_provider)(const char *path, void *output);

static mp_path_resolver path_resolver;
static mp_resource_provider resource_provider;

void mp__SetCustomGlobalPathResolver__P(mp_path_resolver resolver)
{
    path_resolver = resolver;
}

void mp__SetCustomGlobalResourceProvider__P(mp_resource_provider provider)
{
    resource_provider = provider;
}
