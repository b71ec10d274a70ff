/* Stand-in for the native iOS SDK linked into the player: the six functions that IOS.cs imports
   from "__Internal". Each writes its call to standard output and, where it is given callbacks,
   answers at once with the key it got: lynCallPay fails with its param, since nothing can be paid
   here, lynU3dToSdk succeeds with its data, and the others succeed with "". */
#include <stdio.h>

typedef void (*OnSuccess)(const char *key, const char *param);
typedef void (*OnFail)(const char *key, const char *param);

static const char *text(const char *s)
{
    return s ? s : "null";
}

static void succeed(const char *call, const char *key, OnSuccess os)
{
    printf("%s(key=%s)\n", call, text(key));
    fflush(stdout);
    if (os)
        os(key, "");
}

void lynInit(const char *key, OnSuccess os, OnFail of)
{
    succeed("lynInit", key, os);
}

void lynLogin(const char *key, OnSuccess os, OnFail of)
{
    succeed("lynLogin", key, os);
}

void lynLogout(const char *key, OnSuccess os, OnFail of)
{
    succeed("lynLogout", key, os);
}

void lynCallPay(const char *param, const char *key, OnSuccess os, OnFail of)
{
    printf("lynCallPay(param=%s, key=%s)\n", text(param), text(key));
    fflush(stdout);
    if (of)
        of(key, param);
}

void lynExitApp(void)
{
    printf("lynExitApp()\n");
    fflush(stdout);
}

void lynU3dToSdk(int cmd, const char *data, const char *key, OnSuccess os, OnFail of)
{
    printf("lynU3dToSdk(cmd=%d, data=%s, key=%s)\n", cmd, text(data), text(key));
    fflush(stdout);
    if (os)
        os(key, data);
}
