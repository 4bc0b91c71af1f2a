/* Stands in for KERNEL32.DLL's GetPrivateProfileString and WritePrivateProfileString (ANSI)
   off Windows; src/App.config maps KERNEL32.DLL to this library. Names match without case,
   a missing entry gives the default, a NULL key drops the section, a NULL value the key. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct { char **v; int n; } lines_t;

static char *path_of(const char *file)
{
	char *p = strdup(file), *c;
	for (c = p; *c; c++) if (*c == '\\') *c = '/';
	return p;
}

static void load(const char *file, lines_t *l)
{
	char *p = path_of(file), buf[4096];
	FILE *f = fopen(p, "rb");
	l->v = NULL; l->n = 0;
	free(p);
	if (!f) return;
	while (fgets(buf, sizeof buf, f)) {
		buf[strcspn(buf, "\r\n")] = 0;
		l->v = realloc(l->v, (l->n + 1) * sizeof(char *));
		l->v[l->n++] = strdup(buf);
	}
	fclose(f);
}

static void drop(lines_t *l, int from, int to)
{
	int i;
	for (i = from; i < to; i++) free(l->v[i]);
	memmove(l->v + from, l->v + to, (l->n - to) * sizeof(char *));
	l->n -= to - from;
}

static void insert(lines_t *l, int at, char *s)
{
	l->v = realloc(l->v, (l->n + 1) * sizeof(char *));
	memmove(l->v + at + 1, l->v + at, (l->n - at) * sizeof(char *));
	l->v[at] = s;
	l->n++;
}

static void release(lines_t *l)
{
	drop(l, 0, l->n);
	free(l->v);
}

/* s[0..len) equals name, blanks around it left out, case ignored */
static int same(const char *s, int len, const char *name)
{
	while (len > 0 && isspace((unsigned char)*s)) { s++; len--; }
	while (len > 0 && isspace((unsigned char)s[len - 1])) len--;
	return (int)strlen(name) == len && strncasecmp(s, name, len) == 0;
}

/* [name] line: returns 1 and the name's bounds */
static int is_section(const char *line, const char **name, int *len)
{
	const char *e;
	while (isspace((unsigned char)*line)) line++;
	if (*line != '[' || !(e = strchr(line, ']'))) return 0;
	*name = line + 1; *len = (int)(e - line - 1);
	return 1;
}

/* finds the section: *start is its header, *end the next header (or the end); -1 if none */
static void find_section(lines_t *l, const char *sect, int *start, int *end)
{
	const char *n; int len, i;
	*start = -1; *end = l->n;
	for (i = 0; i < l->n; i++) {
		if (!is_section(l->v[i], &n, &len)) continue;
		if (*start >= 0) { *end = i; return; }
		if (same(n, len, sect)) *start = i;
	}
}

/* the key's line within the section, -1 if none */
static int find_key(lines_t *l, int start, int end, const char *key)
{
	int i;
	char *eq;
	for (i = start + 1; i < end; i++)
		if ((eq = strchr(l->v[i], '=')) && same(l->v[i], (int)(eq - l->v[i]), key)) return i;
	return -1;
}

unsigned int GetPrivateProfileString(const char *sect, const char *key, const char *def,
	char *buf, unsigned int size, const char *file)
{
	lines_t l;
	int s, e, k;
	const char *val = def ? def : "";
	size_t len;
	if (size == 0) return 0;
	load(file, &l);
	if (sect && key) {
		find_section(&l, sect, &s, &e);
		if (s >= 0 && (k = find_key(&l, s, e, key)) >= 0) val = strchr(l.v[k], '=') + 1;
	}
	while (isspace((unsigned char)*val)) val++;
	len = strlen(val);
	while (len > 0 && isspace((unsigned char)val[len - 1])) len--;
	if (len >= 2 && (val[0] == '"' || val[0] == '\'') && val[len - 1] == val[0]) { val++; len -= 2; }
	if (len > size - 1) len = size - 1;
	memcpy(buf, val, len);
	buf[len] = 0;
	release(&l);
	return (unsigned int)len;
}

unsigned int WritePrivateProfileString(const char *sect, const char *key, const char *val,
	const char *file)
{
	lines_t l;
	int s, e, k, i, ok;
	char *line, *p;
	FILE *f;
	if (!sect || !file) return 0;
	load(file, &l);
	find_section(&l, sect, &s, &e);
	if (!key) {
		if (s >= 0) drop(&l, s, e);
	} else {
		k = s >= 0 ? find_key(&l, s, e, key) : -1;
		if (!val) {
			if (k >= 0) drop(&l, k, k + 1);
		} else {
			line = malloc(strlen(key) + strlen(val) + 2);
			sprintf(line, "%s=%s", key, val);
			if (k >= 0) { free(l.v[k]); l.v[k] = line; }
			else if (s >= 0) {
				for (i = e; i > s + 1 && l.v[i - 1][strspn(l.v[i - 1], " \t")] == 0; i--);
				insert(&l, i, line);
			} else {
				insert(&l, l.n, line);
				p = malloc(strlen(sect) + 3);
				sprintf(p, "[%s]", sect);
				insert(&l, l.n - 1, p);
			}
		}
	}
	p = path_of(file);
	f = fopen(p, "wb");
	free(p);
	if (!f) ok = 0;
	else {
		for (i = 0; i < l.n; i++) fprintf(f, "%s\r\n", l.v[i]);
		ok = fclose(f) == 0;
	}
	release(&l);
	return ok;
}
