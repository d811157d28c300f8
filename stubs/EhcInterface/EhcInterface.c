/*
 * 替身（stand-in）：健康卡终端接口库 EhcInterface.dll 的 getRandomInfo（厂商原生库，本机不可得）。
 * 写入一个新的随机终端密码；url 为空时写入错误信息并返回 -1。
 * 调用方传入默认容量的 StringBuilder（16 个字符），因此密码与错误信息都不超过 15 个字符。
 */
#include <stdio.h>
#include <string.h>

#define BUFFER_CHARS 16

int getRandomInfo(const char *url, char *pPassWord, char *pErrorMsg)
{
    static const char chars[] = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
    unsigned char random[12];
    size_t i;
    FILE *f;

    pPassWord[0] = '\0';
    pErrorMsg[0] = '\0';
    if (url == NULL || url[0] == '\0') {
        strncpy(pErrorMsg, "url is empty", BUFFER_CHARS - 1);
        pErrorMsg[BUFFER_CHARS - 1] = '\0';
        return -1;
    }
    f = fopen("/dev/urandom", "rb");
    if (f == NULL || fread(random, 1, sizeof random, f) != sizeof random) {
        if (f != NULL)
            fclose(f);
        strncpy(pErrorMsg, "no random", BUFFER_CHARS - 1);
        return -2;
    }
    fclose(f);
    for (i = 0; i < sizeof random; i++)
        pPassWord[i] = chars[random[i] % (sizeof chars - 1)];
    pPassWord[sizeof random] = '\0';
    return 0;
}
