/* Plain stand-in for the vendor's PsswrdDecr.dll: plugins.dat on this machine holds the password
 * as it is, so PSWRD_Decrypt copies the stored text into the caller's buffer. */
#include <string.h>

int PSWRD_Decrypt(const char *encrypted, char *decrypted)
{
    strcpy(decrypted, encrypted);
    return (int)strlen(decrypted);
}
