/* Plain stand-in of the host program's native reader micapsBaseA: reads a MICAPS type-8
 * (city forecast) file into a float array.
 *
 *   float* ReadMicapsData8(const char* filename)
 *     returns malloc'd [year, month, day, hour, forecastHours, stationCount,
 *                       then 12 numbers a station: ID lon lat height TQ12 DD12 FF12
 *                       TT12 TT24 TQ24 DD24 FF24]
 *     or NULL when the file cannot be opened, the header does not start with "diamond",
 *     or the file holds fewer numbers than the header and station count need.
 *   void freecPointer(float* p)   frees such an array.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

#define HEAD_COUNT 6
#define STATION_VALUES 12
#define MAX_STATIONS 10000000L

/* Reads one whitespace-separated token into buf; returns its length, 0 at end of file. */
static int read_token(FILE* f, char* buf, int size)
{
    int c, n = 0;
    do {
        c = fgetc(f);
    } while (c != EOF && isspace(c));
    while (c != EOF && !isspace(c)) {
        if (n < size - 1)
            buf[n++] = (char)c;
        c = fgetc(f);
    }
    buf[n] = '\0';
    return n;
}

/* Locale-independent decimal parser: [+-]digits[.digits][(e|E)[+-]digits]. Returns 1 when the
 * whole token is a number. */
static int parse_number(const char* s, float* out)
{
    double value = 0.0, scale = 1.0;
    int sign = 1, digits = 0, exp = 0, expSign = 1;

    if (*s == '+' || *s == '-') {
        if (*s == '-')
            sign = -1;
        s++;
    }
    while (isdigit((unsigned char)*s)) {
        value = value * 10.0 + (*s - '0');
        s++;
        digits++;
    }
    if (*s == '.') {
        s++;
        while (isdigit((unsigned char)*s)) {
            scale /= 10.0;
            value += (*s - '0') * scale;
            s++;
            digits++;
        }
    }
    if (digits == 0)
        return 0;
    if (*s == 'e' || *s == 'E') {
        int expDigits = 0;
        s++;
        if (*s == '+' || *s == '-') {
            if (*s == '-')
                expSign = -1;
            s++;
        }
        while (isdigit((unsigned char)*s)) {
            if (exp < 1000)
                exp = exp * 10 + (*s - '0');
            s++;
            expDigits++;
        }
        if (expDigits == 0)
            return 0;
    }
    if (*s != '\0')
        return 0;
    while (exp-- > 0)
        value = expSign > 0 ? value * 10.0 : value / 10.0;
    *out = (float)(sign * value);
    return 1;
}

static int read_number(FILE* f, float* out)
{
    char token[64];
    if (read_token(f, token, sizeof token) == 0)
        return 0;
    return parse_number(token, out);
}

/* Reads the header line whole (its description may hold any text, spaces included) and
 * checks that its first token is "diamond". Leading blank lines and a UTF-8 BOM are skipped. */
static int read_header(FILE* f)
{
    char word[8];
    int c, n = 0;

    c = fgetc(f);
    if (c == 0xEF) {
        if (fgetc(f) != 0xBB || fgetc(f) != 0xBF)
            return 0;
        c = fgetc(f);
    }
    while (c != EOF && isspace(c))
        c = fgetc(f);
    while (c != EOF && !isspace(c)) {
        if (n < (int)sizeof word - 1)
            word[n] = (char)c;
        n++;
        c = fgetc(f);
    }
    if (n != 7)
        return 0;
    word[7] = '\0';
    if (strcmp(word, "diamond") != 0)
        return 0;
    while (c != EOF && c != '\n')
        c = fgetc(f);
    return 1;
}

float* ReadMicapsData8(const char* filename)
{
    FILE* f;
    float head[HEAD_COUNT];
    float* data;
    long stations, total, i;

    if (filename == NULL)
        return NULL;
    f = fopen(filename, "rb");
    if (f == NULL)
        return NULL;
    if (!read_header(f)) {
        fclose(f);
        return NULL;
    }
    for (i = 0; i < HEAD_COUNT; i++) {
        if (!read_number(f, &head[i])) {
            fclose(f);
            return NULL;
        }
    }
    stations = head[5] > 0 ? (long)head[5] : 0;
    if (stations > MAX_STATIONS) {
        fclose(f);
        return NULL;
    }
    total = HEAD_COUNT + stations * STATION_VALUES;
    data = (float*)malloc((size_t)total * sizeof(float));
    if (data == NULL) {
        fclose(f);
        return NULL;
    }
    memcpy(data, head, sizeof head);
    for (i = HEAD_COUNT; i < total; i++) {
        if (!read_number(f, &data[i])) {
            free(data);
            fclose(f);
            return NULL;
        }
    }
    fclose(f);
    return data;
}

void freecPointer(float* p)
{
    free(p);
}
