/* Stands in for the screen region capture tool ScreenCapture.dll (built as libScreenCapture.so): no region is ever taken, so each capture ends as cancelled (a null bitmap handle). */
#include <stddef.h>

#define API __attribute__((visibility("default")))

API void *GetSnapType(int snapType) { return NULL; }
