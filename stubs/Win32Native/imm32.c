/* Stands in for imm32.dll (built as libimm32.so, and for Imm32.dll as libImm32.dll.so): no Windows input method exists under Mono on Linux (X input methods compose in their own window), so a window has no input context and every call on it fails. */
#include <stddef.h>

#define API __attribute__((visibility("default")))

API void *ImmGetContext(void *hWnd) { return NULL; }
API int ImmReleaseContext(void *hWnd, void *hIMC) { return 0; }
API unsigned int ImmGetProperty(void *hKL, unsigned int index) { return 0; }
API int ImmNotifyIME(void *hIMC, unsigned int action, unsigned int index, unsigned int value) { return 0; }
API int ImmSetCompositionFont(void *hIMC, void *logFont) { return 0; }
/* Leaves the form untouched, as Windows does when it fails. */
API int ImmGetCompositionWindow(void *hIMC, void *compForm) { return 0; }
API int ImmSetCompositionWindow(void *hIMC, void *compForm) { return 0; }
