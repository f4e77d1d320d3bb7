/* Stand-in for the console debug library RthDLL.dll, which cannot be had here: it simulates a console
 * in this process and opens no network connection. Built by src/Editor.csproj into libRthDLL.so. */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

static int connected;
static int halted;
/* The console's 32-bit address space, in 4 KiB pages made on first write. */
static unsigned char *pages[1 << 20];

static unsigned char *byte_at(uint32_t addr, int make)
{
    unsigned char **page = &pages[addr >> 12];
    if (*page == NULL) {
        if (!make)
            return NULL;
        *page = calloc(4096, 1);
    }
    return *page + (addr & 4095);
}

/* Connects to a dotted IPv4 address; refuses anything else. */
int InitRTH(const char *ip)
{
    struct in_addr parsed;
    connected = ip != NULL && inet_pton(AF_INET, ip, &parsed) == 1;
    return connected;
}

void DeInitRTH(void)
{
    connected = 0;
}

/* Writes the low size bytes (1, 2 or 4) of data at addr, little-endian. */
void Poke(uint32_t addr, uint32_t data, int32_t size)
{
    if (!connected)
        return;
    for (int32_t i = 0; i < size; i++)
        *byte_at(addr + i, 1) = (unsigned char)(data >> (8 * i));
}

uint32_t GetUint(uint32_t addr)
{
    uint32_t value = 0;
    for (int i = 0; i < 4; i++) {
        unsigned char *b = connected ? byte_at(addr + i, 0) : NULL;
        value |= (uint32_t)(b ? *b : 0) << (8 * i);
    }
    return value;
}

void Stop(void)
{
    halted = 1;
}

void Go(void)
{
    halted = 0;
}

uint32_t ConvertFloat(float f)
{
    uint32_t bits;
    memcpy(&bits, &f, sizeof bits);
    return bits;
}
