/* Stand-in for the inpout32 driver and the parallel-port hardware of the
   Windows host: Inp32 and Out32 over a simulated space of 65536 8-bit I/O
   registers. Built into inpout32.dll.so by inpout32.targets. */

static unsigned char registers[65536];

int Inp32(int port)
{
    return registers[port & 0xFFFF];
}

void Out32(int port, int value)
{
    registers[port & 0xFFFF] = (unsigned char)value;
}
