/* Stand-in for the maker's conversion library _ICOMMON_.dll: divide, combine and change the format of
 * voice files on the PC, and the small allocator the program borrows from it (new, delete, dvf, dvg).
 * It does the real work on RIFF WAVE files holding PCM sound (8 or 16 bits, one or two channels).
 * Sound in one of the recorder's own codecs (the format codes ConvertTool.GetCodecString knows) can't
 * be decoded here; such a file is refused with CONV_CODEC.
 *
 * Results (0 = done; otherwise why not):
 *   CONV_OK 0, CONV_NG 1 (writing failed, bad count), CONV_NOT_FOUND 2 (a source can't be opened),
 *   CONV_WRONG_FORMAT 6 (not a WAVE file this library reads), CONV_CODEC 9 (recorder codec),
 *   CONV_MISMATCH 10 (files to combine differ in form), CONV_TYPE 11 (no such target type).
 * Target types are the WAV forms of the string table: 3 WAV_DEFAULT (16-bit PCM, rate and channels
 * kept), 4 WAV_STEREO_44 (44.1 kHz stereo), 5 WAV_MONO_11 (11.025 kHz mono). 0xffffffff, as
 * Divide.CheckCanDivide passes it, asks about work that keeps the file's own form (divide, combine).
 * A divide offset is a byte offset into the sound data (ConvertTool.CnvTimeToOffset); a part that
 * would hold no sound is not written. The ...ForNancy forms do the same work on WAV files.
 * Module1 also declares free, dvd, dve, dvh...dvn and mainCRTStartup here; nothing calls them, and an
 * exported free would stand in front of the C library's own, so they are left out. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

enum { CONV_OK = 0, CONV_NG = 1, CONV_NOT_FOUND = 2, CONV_WRONG_FORMAT = 6, CONV_CODEC = 9,
	CONV_MISMATCH = 10, CONV_TYPE = 11 };
#define CONV_SAME_TYPE 0xffffffffu

typedef struct { uint16_t tag, ch, bits, align; uint32_t rate, size; long data; FILE *f; } wav_t;

static const uint16_t s_codecs[] = { 2, 5, 7, 9, 18, 21, 23, 25, 34, 36, 38, 40, 42, 44, 50, 53, 55, 74, 76 };

/* A path as the program hands it over, with Windows separators ('\\') turned into '/'. */
static const char *unix_path(const char *path, char *buf, size_t size)
{
	size_t i;

	for (i = 0; path[i] != 0 && i < size - 1; i++)
		buf[i] = path[i] == '\\' ? '/' : path[i];
	buf[i] = 0;
	return buf;
}

static FILE *open_path(const char *path, const char *mode)
{
	char buf[4096];
	return fopen(unix_path(path, buf, sizeof buf), mode);
}

static void remove_path(const char *path)
{
	char buf[4096];
	remove(unix_path(path, buf, sizeof buf));
}

static uint32_t le32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static uint16_t le16(const unsigned char *p) { return (uint16_t)(p[0] | p[1] << 8); }

/* Opens path and finds its fmt and data chunks; w->f stays open only on CONV_OK. */
static int wav_open(const char *path, wav_t *w)
{
	unsigned char h[16];
	long end;
	size_t i;
	int fmt = 0;

	memset(w, 0, sizeof *w);
	if ((w->f = open_path(path, "rb")) == NULL)
		return CONV_NOT_FOUND;
	fseek(w->f, 0, SEEK_END);
	end = ftell(w->f);
	fseek(w->f, 0, SEEK_SET);
	if (fread(h, 1, 12, w->f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4))
		goto wrong;
	while (fread(h, 1, 8, w->f) == 8) {
		uint32_t n = le32(h + 4);
		long next = ftell(w->f) + n + (n & 1);
		if (!memcmp(h, "fmt ", 4) && n >= 16 && fread(h, 1, 16, w->f) == 16) {
			w->tag = le16(h); w->ch = le16(h + 2); w->rate = le32(h + 4);
			w->align = le16(h + 12); w->bits = le16(h + 14);
			for (i = 0; i < sizeof s_codecs / sizeof s_codecs[0]; i++)
				if (w->tag == s_codecs[i]) {
					fclose(w->f);
					w->f = NULL;
					return CONV_CODEC;
				}
			fmt = 1;
		} else if (!memcmp(h, "data", 4) && fmt) {
			w->data = ftell(w->f);
			w->size = n < (uint32_t)(end - w->data) ? n : (uint32_t)(end - w->data);
			if (w->tag != 1 || (w->bits != 8 && w->bits != 16) || w->ch < 1 || w->ch > 2
				|| w->rate == 0 || w->align != w->ch * w->bits / 8)
				goto wrong;
			w->size -= w->size % w->align;
			return CONV_OK;
		}
		fseek(w->f, next, SEEK_SET);
	}
wrong:
	fclose(w->f);
	w->f = NULL;
	return CONV_WRONG_FORMAT;
}

static void put32(unsigned char *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }
static void put16(unsigned char *p, uint16_t v) { p[0] = v; p[1] = v >> 8; }

/* Creates path with a 44-byte header for size bytes of sound in the form of w. */
static FILE *wav_create(const char *path, const wav_t *w, uint32_t size)
{
	unsigned char h[44];
	FILE *f = open_path(path, "wb");

	if (f == NULL)
		return NULL;
	memcpy(h, "RIFF", 4); put32(h + 4, 36 + size); memcpy(h + 8, "WAVEfmt ", 8);
	put32(h + 16, 16); put16(h + 20, 1); put16(h + 22, w->ch); put32(h + 24, w->rate);
	put32(h + 28, w->rate * w->align); put16(h + 32, w->align); put16(h + 34, w->bits);
	memcpy(h + 36, "data", 4); put32(h + 40, size);
	if (fwrite(h, 1, 44, f) != 44) {
		fclose(f);
		return NULL;
	}
	return f;
}

static int copy_data(wav_t *w, uint32_t from, uint32_t n, FILE *out)
{
	char buf[65536];

	fseek(w->f, w->data + from, SEEK_SET);
	while (n > 0) {
		size_t k = n < sizeof buf ? n : sizeof buf;
		if (fread(buf, 1, k, w->f) != k || fwrite(buf, 1, k, out) != k)
			return CONV_NG;
		n -= k;
	}
	return CONV_OK;
}

/* Writes bytes [from, from+n) of w's sound as the file path; nothing when n is 0. */
static int write_part(wav_t *w, uint32_t from, uint32_t n, const char *path)
{
	FILE *f;
	int rc;

	if (n == 0)
		return CONV_OK;
	if ((f = wav_create(path, w, n)) == NULL)
		return CONV_NG;
	rc = copy_data(w, from, n, f);
	if (fclose(f) != 0 || rc != CONV_OK) {
		remove_path(path);
		return CONV_NG;
	}
	return CONV_OK;
}

static int divide(const char *src, const char *out1, const char *out2, uint32_t offset)
{
	wav_t w;
	int rc = wav_open(src, &w);

	if (rc != CONV_OK)
		return rc;
	offset -= offset % w.align;
	if (offset > w.size)
		offset = w.size;
	rc = write_part(&w, 0, offset, out1);
	if (rc == CONV_OK && (rc = write_part(&w, offset, w.size - offset, out2)) != CONV_OK && offset > 0)
		remove_path(out1);
	fclose(w.f);
	return rc;
}

static int combine(char **srcs, int n, const char *out)
{
	wav_t *w;
	uint32_t total = 0;
	int i, rc = CONV_OK;
	FILE *f = NULL;

	if (n < 1 || (w = calloc(n, sizeof *w)) == NULL)
		return CONV_NG;
	for (i = 0; i < n && rc == CONV_OK; i++) {
		rc = wav_open(srcs[i], &w[i]);
		if (rc == CONV_OK && (w[i].ch != w[0].ch || w[i].bits != w[0].bits || w[i].rate != w[0].rate))
			rc = CONV_MISMATCH;
		total += w[i].size;
	}
	if (rc == CONV_OK && (f = wav_create(out, &w[0], total)) == NULL)
		rc = CONV_NG;
	for (i = 0; i < n && rc == CONV_OK; i++)
		rc = copy_data(&w[i], 0, w[i].size, f);
	if (f != NULL && (fclose(f) != 0 || rc != CONV_OK)) {
		remove_path(out);
		rc = CONV_NG;
	}
	for (i = 0; i < n; i++)
		if (w[i].f != NULL)
			fclose(w[i].f);
	free(w);
	return rc;
}

/* The form type asks for, for a source in form w: rate and channels into *o, 16 bits. */
static int target(uint32_t type, const wav_t *w, wav_t *o)
{
	*o = *w;
	o->tag = 1;
	o->bits = 16;
	if (type == 4)
		o->rate = 44100, o->ch = 2;
	else if (type == 5)
		o->rate = 11025, o->ch = 1;
	else if (type != 3)
		return CONV_TYPE;
	o->align = o->ch * 2;
	o->size = (uint32_t)((uint64_t)(w->size / w->align) * o->rate / w->rate) * o->align;
	return CONV_OK;
}

/* One sample of channel c of frame i of the sound in buf, as 16 bits. */
static int sample(const unsigned char *buf, const wav_t *w, uint32_t i, int c)
{
	const unsigned char *p = buf + (size_t)i * w->align + c * w->bits / 8;
	return w->bits == 8 ? (p[0] - 128) * 256 : (int16_t)le16(p);
}

static int convert(const char *src, uint32_t type, const char *out)
{
	wav_t w, o;
	unsigned char *in, *dst;
	uint32_t frames, j;
	int rc, c;
	FILE *f;

	if ((rc = wav_open(src, &w)) != CONV_OK)
		return rc;
	if ((rc = target(type, &w, &o)) != CONV_OK) {
		fclose(w.f);
		return rc;
	}
	frames = w.size / w.align;
	in = malloc(w.size + 1);
	dst = malloc(o.size + 1);
	fseek(w.f, w.data, SEEK_SET);
	if (in == NULL || dst == NULL || fread(in, 1, w.size, w.f) != w.size)
		rc = CONV_NG;
	fclose(w.f);
	for (j = 0; rc == CONV_OK && j < o.size / o.align; j++) {
		/* Linear interpolation between the two source frames around the output frame. */
		double pos = (double)j * w.rate / o.rate;
		uint32_t i0 = (uint32_t)pos, i1 = i0 + 1 < frames ? i0 + 1 : i0;
		double fr = pos - i0;
		for (c = 0; c < o.ch; c++) {
			double v = 0;
			int k, from = o.ch == w.ch ? c : 0, n = o.ch < w.ch ? w.ch : 1;
			for (k = from; k < from + n; k++)
				v += sample(in, &w, i0, k) * (1 - fr) + sample(in, &w, i1, k) * fr;
			put16(dst + (size_t)j * o.align + c * 2, (uint16_t)(int16_t)(v / n));
		}
	}
	if (rc == CONV_OK) {
		if ((f = wav_create(out, &o, o.size)) == NULL)
			rc = CONV_NG;
		else {
			if (fwrite(dst, 1, o.size, f) != o.size)
				rc = CONV_NG;
			if (fclose(f) != 0 || rc != CONV_OK) {
				remove_path(out);
				rc = CONV_NG;
			}
		}
	}
	free(in);
	free(dst);
	return rc;
}

void convSetApplication(int app)
{
	/* Which program uses the library; nothing here depends on it. */
	(void)app;
}

int convFileDivide(char *src, char *out1, char *out2, unsigned int offset, short lang)
{
	(void)lang; /* the language of messages; this library shows none */
	return divide(src, out1, out2, offset);
}

int convFileDivideForNancy(char *src, char *out1, char *out2, unsigned int offset, short lang)
{
	return convFileDivide(src, out1, out2, offset, lang);
}

int convFileCombine(char **srcs, int n, char *out, short lang)
{
	(void)lang;
	return combine(srcs, n, out);
}

int convFileCombineForNancy(char **srcs, int n, char *out, short lang)
{
	return convFileCombine(srcs, n, out, lang);
}

/* Converts srcs[i] to outs[i] for each i, with each result in results[i]; returns the first
 * failure, or CONV_OK. */
int convFileConvert(char **srcs, int n, unsigned int type, char **outs, int *results, short lang)
{
	int i, rc = CONV_OK;

	(void)lang;
	for (i = 0; i < n; i++) {
		results[i] = convert(srcs[i], type, outs[i]);
		if (rc == CONV_OK)
			rc = results[i];
	}
	return rc;
}

int convCheckCanConvertType(unsigned int type)
{
	return type >= 3 && type <= 5 ? CONV_OK : CONV_TYPE;
}

int convCheckCanConvertFileToFileType(char *path, unsigned int type)
{
	wav_t w;
	int rc;

	if (type != CONV_SAME_TYPE && (rc = convCheckCanConvertType(type)) != CONV_OK)
		return rc;
	if ((rc = wav_open(path, &w)) == CONV_OK)
		fclose(w.f);
	return rc;
}

void *new(unsigned int n)
{
	return calloc(1, n ? n : 1);
}

void delete(void *p)
{
	free(p);
}

void *dvf(unsigned int n)
{
	return calloc(1, n ? n : 1);
}

void dvg(void *p)
{
	free(p);
}
