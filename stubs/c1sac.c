/* Stand-in for the vendor's native licensing library (c1sac.dll), which these machines lack.
 * A licence server's stand-in always refuses: every check answers an error code with the high
 * bit set (key not accepted) and no authentication number is given, whatever the input. */
#include <stdint.h>

#define KEY_NOT_ACCEPTED 0x88000001u

uint64_t CheckProductKey(const char *productKey, uint16_t productCode, uint16_t mask)
{
	return KEY_NOT_ACCEPTED;
}

uint32_t Activate(uint16_t productCode, uint16_t mask, const char *productKey, const char *options,
                  uint32_t providerBufferSize, char *providerBuffer, const char *userInfo,
                  uint32_t userInfoLength, const char *selectionDialog, const char *customXml)
{
	return KEY_NOT_ACCEPTED;
}

uint32_t Deactivate(uint16_t productCode, uint16_t mask, const char *productKey, const char *authNumber,
                    const char *options, const char *customXml, uint32_t userInfoLength, const char *userInfo)
{
	return KEY_NOT_ACCEPTED;
}

uint32_t CheckLicense(int16_t productCode, int16_t mask, const char *productKey, const char *authNumber,
                      const char *userInfo, uint16_t *customBuffer)
{
	return KEY_NOT_ACCEPTED;
}

int32_t GetAuthenticationNumberEx(uint32_t length, char *authNumber, uint32_t *userInfoLength, uint32_t baseProductCode)
{
	return 0;
}
