/* Stand-in for Windows' kernel32 under Mono: only the three functions CommonTypesParms calls,
   answered from this machine's monotonic clock and sysinfo. Built by stubs.targets. */
#include <stddef.h>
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

/* Windows' MEMORYSTATUS layout: the six figures are SIZE_T, pointer-sized. */
typedef struct {
    int32_t dwLength;
    int32_t dwMemoryLoad;
    size_t dwTotalPhys;
    size_t dwAvailPhys;
    size_t dwTotalPageFile;
    size_t dwAvailPageFile;
    size_t dwTotalVirtual;
    size_t dwAvailVirtual;
} MEMORYSTATUS;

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
    lpBuffer->dwTotalPhys = totalPhys;
    lpBuffer->dwAvailPhys = availPhys;
    lpBuffer->dwTotalPageFile = totalCommit;
    lpBuffer->dwAvailPageFile = availCommit;
    /* Linux has no separate figure for the address space, so RAM and swap stand in. */
    lpBuffer->dwTotalVirtual = totalCommit;
    lpBuffer->dwAvailVirtual = availCommit;
}
