/*
 * Stand-in for inpout32.dll, the Windows library through which GalvaNix (Canon_EOS.EOS) writes
 * the data register of a parallel port, Out32/Inp32, to open and close the shutter of a
 * 300D/350D through a parallel bulb cable. GalvaNix.exe.config maps inpout32.dll to this
 * library under Mono. It keeps the data registers of LPT1 (0x378) and LPT2 (0x278), and where
 * Linux has the port (/dev/parport0, /dev/parport1, ppdev driver) it writes the register there.
 * The stand-in camera (stubs/EDSDK) reads these registers: while any data pin is held, the
 * camera on the cable exposes.
 */
#include <fcntl.h>
#include <sys/ioctl.h>
#include <unistd.h>
#include <linux/ppdev.h>

static unsigned char registers[2];

static int port_index(short address)
{
    return address == 0x378 ? 0 : (address == 0x278 ? 1 : -1);
}

/* Reads the data register last written. */
short Inp32(short address)
{
    int i = port_index(address);
    return i < 0 ? 0 : registers[i];
}

/* Writes the data register: bit n drives data pin Dn. */
void Out32(short address, short data)
{
    int i = port_index(address);
    if (i < 0)
        return;
    registers[i] = (unsigned char)data;
    int fd = open(i == 0 ? "/dev/parport0" : "/dev/parport1", O_RDWR);
    if (fd < 0)
        return;
    if (ioctl(fd, PPCLAIM) == 0)
    {
        ioctl(fd, PPWDATA, &registers[i]);
        ioctl(fd, PPRELEASE);
    }
    close(fd);
}
