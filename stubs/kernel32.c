/* Stand-in for Windows' kernel32 under Mono: only the three functions CommonTypesParms calls,
   answered from this machine's monotonic clock and sysinfo. Built by stubs.targets. */
#include <stdint.h>
#include <time.h>
#include <sys/sysinfo.h>

/* The counter runs in nanoseconds. */
int QueryPerformanceFrequency(int64_t *lpFrequency)
{
    *lpFrequency = 1000000000;
    return 1;
}

int QueryPerformanceCounter(int64_t *lpPerformanceCount)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    *lpPerformanceCount = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
    return 1;
}

/* The MEMORYSTATUS layout of src/Memory.cs. */
typedef struct {
    int32_t dwLength;
    int32_t dwMemoryLoad;
    uint32_t dwTotalPhys;
    uint32_t dwAvailPhys;
    uint32_t dwTotalPageFile;
    uint32_t dwAvailPageFile;
    uint32_t dwTotalVirtual;
    uint32_t dwAvailVirtual;
} MEMORYSTATUS;

static uint32_t capped(uint64_t bytes)
{
    return bytes > UINT32_MAX ? UINT32_MAX : (uint32_t)bytes;
}

void GlobalMemoryStatus(MEMORYSTATUS *lpBuffer)
{
    struct sysinfo info;
    sysinfo(&info);
    uint64_t totalPhys = (uint64_t)info.totalram * info.mem_unit;
    uint64_t availPhys = (uint64_t)info.freeram * info.mem_unit;
    uint64_t totalCommit = totalPhys + (uint64_t)info.totalswap * info.mem_unit;
    uint64_t availCommit = availPhys + (uint64_t)info.freeswap * info.mem_unit;

    lpBuffer->dwLength = sizeof(MEMORYSTATUS);
    lpBuffer->dwMemoryLoad = (int32_t)((totalPhys - availPhys) * 100 / totalPhys);
    lpBuffer->dwTotalPhys = capped(totalPhys);
    lpBuffer->dwAvailPhys = capped(availPhys);
    lpBuffer->dwTotalPageFile = capped(totalCommit);
    lpBuffer->dwAvailPageFile = capped(availCommit);
    /* Linux has no separate figure for the address space, so RAM and swap stand in. */
    lpBuffer->dwTotalVirtual = capped(totalCommit);
    lpBuffer->dwAvailVirtual = capped(availCommit);
}
