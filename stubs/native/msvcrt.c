/* Stand-in for the _mbs* functions of msvcrt.dll that glibc lacks, and for its wcslen, whose wchar_t
 * is 16 bits where glibc's is 32 (the rest of msvcrt maps to libc).
 * The multibyte code page here is UTF-8, since Mono marshals ANSI strings as UTF-8. A character's
 * code is its bytes read big-endian, as Windows gives a double-byte character as lead * 256 + trail. */
#include <stddef.h>

/* Bytes of the character at p: 1 to 4, shorter where the string ends inside it. */
static size_t mb_len(const unsigned char* p)
{
	size_t n = *p < 0xC0 ? 1 : *p < 0xE0 ? 2 : *p < 0xF0 ? 3 : *p < 0xF8 ? 4 : 1, i;
	for (i = 1; i < n; i++)
		if (!p[i])
			return i;
	return n;
}

static unsigned int mb_code(const unsigned char* p, size_t n)
{
	unsigned int c = 0;
	while (n--)
		c = (c << 8) | *p++;
	return c;
}

static unsigned int mb_lower(unsigned int c)
{
	return (c >= 'A' && c <= 'Z') ? c + 32 : c;
}

unsigned char* _mbschr(const unsigned char* str, unsigned int c)
{
	for (;; str += mb_len(str))
	{
		if (mb_code(str, mb_len(str)) == c)
			return (unsigned char*)str;
		if (!*str)
			return NULL;
	}
}

unsigned char* _mbsrchr(const unsigned char* str, unsigned int c)
{
	const unsigned char* pFound = NULL;
	for (;; str += mb_len(str))
	{
		if (mb_code(str, mb_len(str)) == c)
			pFound = str;
		if (!*str)
			return (unsigned char*)pFound;
	}
}

size_t _mbslen(const unsigned char* str)
{
	size_t n = 0;
	for (; *str; str += mb_len(str))
		n++;
	return n;
}

/* Compares at most count characters, ASCII letters folded to lower case when bIgnoreCase. */
static int mb_compare(const unsigned char* s1, const unsigned char* s2, size_t count, int bIgnoreCase)
{
	for (; count; count--)
	{
		size_t n1 = mb_len(s1), n2 = mb_len(s2);
		unsigned int c1 = mb_code(s1, n1), c2 = mb_code(s2, n2);
		if (bIgnoreCase)
		{
			c1 = mb_lower(c1);
			c2 = mb_lower(c2);
		}
		/* Codes of different byte lengths compare by their first bytes, as strcmp would. */
		if (n1 != n2 && c1 && c2)
		{
			c1 = *s1;
			c2 = *s2;
		}
		if (c1 != c2)
			return c1 < c2 ? -1 : 1;
		if (!c1)
			return 0;
		s1 += n1;
		s2 += n2;
	}
	return 0;
}

int _mbscmp(const unsigned char* s1, const unsigned char* s2) { return mb_compare(s1, s2, (size_t)-1, 0); }

int _mbsicmp(const unsigned char* s1, const unsigned char* s2) { return mb_compare(s1, s2, (size_t)-1, 1); }

int _mbsnicmp(const unsigned char* s1, const unsigned char* s2, unsigned int count) { return mb_compare(s1, s2, count, 1); }

size_t wcslen(const unsigned short* str)
{
	size_t n = 0;
	while (str[n])
		n++;
	return n;
}
