/* Shared declarations of the native library "ulua" (see ulua.c). */
#ifndef ULUA_H
#define ULUA_H

#define ULUA_API __attribute__((visibility("default")))

/* Hands a line to the C# log function registered with wellano_csharp_log_register, if any. */
void ulua_log(const char *msg);

#endif
