/* Stand-in for the native device-info library "tordetra": the facts are read from this machine
 * (machine id, locale, DMI names, uname, network interfaces). Strings are returned in static
 * buffers with their length, as tordetra.Helper reads them. No native networking or printing runs
 * here, so the Lua network helper and the print hook register nothing. */
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <arpa/inet.h>
#include <openssl/evp.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/utsname.h>
#include <time.h>
#include <unistd.h>

typedef int (*lua_lock_fn)(void);

static const char *ret(char *buf, int *len)
{
    *len = (int)strlen(buf);
    return buf;
}

static void read_line(const char *path, char *buf, size_t size)
{
    buf[0] = 0;
    FILE *f = fopen(path, "r");
    if (!f) return;
    if (fgets(buf, (int)size, f)) buf[strcspn(buf, "\r\n")] = 0;
    fclose(f);
}

/* "en_US.UTF-8" -> language "en", region "US" */
static void locale_part(int region, char *buf, size_t size)
{
    const char *lang = getenv("LC_ALL");
    if (!lang || !*lang) lang = getenv("LANG");
    if (!lang || !*lang || strcmp(lang, "C") == 0 || strncmp(lang, "C.", 2) == 0 || strcmp(lang, "POSIX") == 0) lang = "en_US";
    const char *us = strchr(lang, '_');
    if (region)
    {
        if (!us) { buf[0] = 0; return; }
        snprintf(buf, size, "%.*s", (int)strcspn(us + 1, ".@"), us + 1);
    }
    else
    {
        snprintf(buf, size, "%.*s", (int)(us ? (size_t)(us - lang) : strcspn(lang, ".@")), lang);
    }
}

void tordetraHelperInit(void) {}
void tordetraAddPrintFunction(void *fp) {}

const char *tordetraHelperGetUDID(int *len)
{
    static char buf[128];
    read_line("/etc/machine-id", buf, sizeof buf);
    if (!buf[0]) gethostname(buf, sizeof buf);
    return ret(buf, len);
}

const char *tordetraHelperGetRegion(int *len) { static char buf[32]; locale_part(1, buf, sizeof buf); return ret(buf, len); }
const char *tordetraHelperGetLanguage(int *len) { static char buf[32]; locale_part(0, buf, sizeof buf); return ret(buf, len); }
const char *tordetraHelperGetManufacturer(int *len) { static char buf[128]; read_line("/sys/class/dmi/id/sys_vendor", buf, sizeof buf); return ret(buf, len); }
const char *tordetraHelperGetDeviceModel(int *len) { static char buf[128]; read_line("/sys/class/dmi/id/product_name", buf, sizeof buf); return ret(buf, len); }

const char *tordetraHelperGetDeviceProduct(int *len)
{
    static struct utsname u;
    uname(&u);
    return ret(u.machine, len);
}

const char *tordetraHelperGetPlatform(int *len) { static char buf[] = "linux"; return ret(buf, len); }

int tordetraHelperGetTzOffset(void)
{
    time_t now = time(NULL);
    struct tm tm;
    localtime_r(&now, &tm);
    return (int)(tm.tm_gmtoff / 60);
}

const char *tordetraHelperGetOS(int *len) { static struct utsname u; uname(&u); return ret(u.sysname, len); }
const char *tordetraHelperGetOSVer(int *len) { static struct utsname u; uname(&u); return ret(u.release, len); }
const char *tordetraHelperGetISP(int *len) { static char buf[] = ""; return ret(buf, len); }

/* the first interface that is up and not the loopback */
static int first_interface(char *name, size_t size)
{
    struct ifaddrs *list, *it;
    name[0] = 0;
    if (getifaddrs(&list) != 0) return 0;
    for (it = list; it; it = it->ifa_next)
        if (it->ifa_addr && (it->ifa_flags & IFF_UP) && !(it->ifa_flags & IFF_LOOPBACK) && it->ifa_addr->sa_family == AF_INET)
        {
            snprintf(name, size, "%s", it->ifa_name);
            break;
        }
    freeifaddrs(list);
    return name[0] != 0;
}

const char *tordetraHelperGetNetworkType(int *len)
{
    static char buf[16];
    char name[IF_NAMESIZE + 1];
    strcpy(buf, !first_interface(name, sizeof name) ? "none" : strncmp(name, "wl", 2) == 0 ? "wifi" : "ethernet");
    return ret(buf, len);
}

const char *tordetraHelperGetMacAddr(int *len)
{
    static char buf[32];
    char name[IF_NAMESIZE + 1], path[64];
    buf[0] = 0;
    if (first_interface(name, sizeof name))
    {
        snprintf(path, sizeof path, "/sys/class/net/%s/address", name);
        read_line(path, buf, sizeof buf);
    }
    return ret(buf, len);
}

const char *tordetraHelperGetIpAddr(int *len)
{
    static char buf[INET_ADDRSTRLEN];
    struct ifaddrs *list, *it;
    buf[0] = 0;
    if (getifaddrs(&list) == 0)
    {
        for (it = list; it; it = it->ifa_next)
            if (it->ifa_addr && it->ifa_addr->sa_family == AF_INET && !(it->ifa_flags & IFF_LOOPBACK))
            {
                inet_ntop(AF_INET, &((struct sockaddr_in *)it->ifa_addr)->sin_addr, buf, sizeof buf);
                break;
            }
        freeifaddrs(list);
    }
    return ret(buf, len);
}

int tordetraHelperIs64Bit(void) { return sizeof(void *) == 8; }
int tordetraHelperIsRoot(void) { return geteuid() == 0; }
/* no display here */
int tordetraHelperGetScreenWidth(void) { return 0; }
int tordetraHelperGetScreenHeight(void) { return 0; }

const char *tordetraHelperGetMD5(const char *data, int *len)
{
    static char buf[33];
    unsigned char md[EVP_MAX_MD_SIZE];
    unsigned int n = 0, i;
    EVP_Digest(data, strlen(data), md, &n, EVP_md5(), NULL);
    for (i = 0; i < n && i < 16; i++) sprintf(buf + i * 2, "%02x", md[i]);
    return ret(buf, len);
}

const char *tordetraHelperGetBundleID(int *len) { static char buf[] = ""; return ret(buf, len); }

void tordetraNetworkHelperInitLuaFunction(void *l, lua_lock_fn lock_lua, lua_lock_fn unlock_lua) {}
