/* Stand-in for msvcrt.dll's _controlfp (Windows): the floating-point control word, mapped onto
   the exception traps and rounding mode of <fenv.h>. Bits that have no counterpart here
   (precision, infinity and denormal control, the denormal exception) read as Windows' x64
   defaults and are not set. */
#define _GNU_SOURCE
#include <fenv.h>

static const unsigned int em[][2] = {   /* _EM_ mask bit, fenv exception */
    { 0x10, FE_INVALID }, { 0x08, FE_DIVBYZERO }, { 0x04, FE_OVERFLOW },
    { 0x02, FE_UNDERFLOW }, { 0x01, FE_INEXACT } };
static const int rc[] = { FE_TONEAREST, FE_DOWNWARD, FE_UPWARD, FE_TOWARDZERO }; /* _RC_ >> 8 */

/* Sets the bits of newval that mask selects and returns the resulting control word. */
unsigned int _controlfp(unsigned int newval, unsigned int mask)
{
    unsigned int cw = 0x80000, i; /* _EM_DENORMAL: always masked */
    int traps = fegetexcept(), round = fegetround();
    for (i = 0; i < 5; i++)
        if (!(traps & em[i][1]))
            cw |= em[i][0];
    for (i = 0; i < 4; i++)
        if (rc[i] == round)
            cw |= i << 8;
    cw = (cw & ~(mask & 0x31F)) | (newval & mask & 0x31F);
    for (i = 0; i < 5; i++)
        (cw & em[i][0]) ? fedisableexcept(em[i][1]) : feenableexcept(em[i][1]);
    fesetround(rc[(cw >> 8) & 3]);
    return cw;
}
