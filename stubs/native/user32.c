/* Stand-in for the Windows user32.dll entry points the program calls (Mono loads libuser32.so).
   There are no window classes here: GetClassLong answers 0 and SetClassLong changes nothing. */
#include <stdint.h>

int GetClassLong(intptr_t hwnd, int index) { (void)hwnd; (void)index; return 0; }

int SetClassLong(intptr_t hwnd, int index, int value) { (void)hwnd; (void)index; (void)value; return 0; }
