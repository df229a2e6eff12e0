/*
 * engine.c - a stand-in for the engine library "FenbeLioc-64.dll" that Native.cs
 * imports. The real engine is a native Windows library that is not available; this stand-in
 * keeps the program's data in memory and renders nothing. It exports the entry points the
 * program's facades call, with the C signatures of their DllImports:
 *   - strings are UTF-16 (uint16_t *); a returned string is malloc'd, the caller frees it;
 *   - records passed by ref are byte blocks with the sizes of the C# structs (Pack=8); their
 *     char[] fields hold one byte per character (Latin-1), which is how Mono marshals a
 *     ByValArray of char;
 *   - ids are positions: inputs and display objects are numbered 0..count-1 in their order,
 *     0xffffffff means none; display object 0 is the project's root group.
 * Previews and outputs draw nothing: they return success and valid ids. The edition reported is
 * the basic one; registration always refuses.
 *
 * Build: gcc -shared -fPIC -o <outdir>/libFenbeLioc-64.dll.so stubs/engine/engine.c
 * (Mono maps "FenbeLioc-64.dll" to libFenbeLioc-64.dll.so in the program's folder.)
 */
#include <stdint.h>
#include <stddef.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <dirent.h>
#include <malloc.h>

typedef uint16_t wchar;

#define NONE 0xffffffffu

/* Sizes of the C# records (Marshal.SizeOf). */
#define MAIN_SIZE   2208   /* Native.InputApi.InputMainInfo */
#define DATA_SIZE   2792   /* Native.InputApi.InputDataInfo */
#define ADJUST_SIZE 48     /* Native.InputApi.InputAdjustInfo */
#define INFO_SIZE   360    /* Native.DispObjApi.DispObjInfo */
#define PARAM_SIZE  69632  /* at least the largest param struct (DispObjBitmapParam, 67168) */

/* Field offsets inside those records. */
#define MAIN_NAME   0
#define MAIN_PATH   128
#define MAIN_TYPE   2176
#define MAIN_LENGTH 2184
#define MAIN_MAXTIME 2204
#define INFO_NAME   0
#define INFO_RECT   260    /* X, Y, Width, Height: floats, percent of the frame, Y from the bottom */
#define INFO_TYPE   280
#define INFO_INPUT  282
#define INFO_VISIBLE 283
#define INFO_PARAMSIZE 328
#define INFO_PARAM  336
#define PARAM_DATAFIELD 480 /* Text4 of the gauge param block: the data field name */
#define TYPE_GAUGE  30
#define INPUT_IMAGE 2    /* input type of a still image */

#define NAME_LEN 64
#define PATH_LEN 1024
#define MAX_INPUTS 32
#define MAX_OBJECTS 64
#define MAX_MARKS 16
#define MAX_SLOTS 32
#define MAX_STYLES 256

/* Message codes. */
#define MSG_OK         0
#define MSG_FAILED    -1
#define MSG_NOFILE    -2
#define MSG_BADID     -3
#define MSG_NOTHERE   -4
#define MSG_REFUSED   -5
#define MSG_NOSTYLE   -6
#define MSG_NONAME    -7

struct input {
	uint32_t type;
	uint8_t main[MAIN_SIZE];
	uint8_t data[DATA_SIZE];
	uint8_t adjust[ADJUST_SIZE];
};

struct dispobj {
	uint32_t type;
	uint8_t bitmap_options;
	wchar bitmap_path[PATH_LEN];	/* the image a bitmap object holds ("" = none) */
	uint8_t info[INFO_SIZE];
	uint8_t param[PARAM_SIZE];
};

/* Everything an undo point restores. */
struct project {
	uint32_t input_count;
	struct input inputs[MAX_INPUTS];
	uint32_t object_count;
	struct dispobj objects[MAX_OBJECTS];
	float length;
	uint32_t length_match;
	float marks[MAX_MARKS];
	uint32_t primary_input;
	uint32_t data_input;
	uint32_t speed_unit;
	wchar user_text[PATH_LEN];
};

static struct project state;
static struct project undo_point;
static int undo_valid;

static uint32_t default_speed_unit;

static int last_code;
static wchar last_text[256];

static int preview_running;
static float preview_time;
static float preview_step = 0.04f;
static uint32_t preview_width, preview_height;

static int output_running;
static float output_time;
static float output_end;
static float output_step;

static uint32_t next_preview_id = 1;

static uint32_t slot_count;
static wchar slot_names[MAX_SLOTS][NAME_LEN];
static uint32_t slot_types[MAX_SLOTS];
static uint32_t slot_inputs[MAX_SLOTS];

static uint32_t style_count;
static char *style_names[MAX_STYLES];

/* ---------- strings ---------- */

static size_t wlen(const wchar *s)
{
	size_t n = 0;
	if (s == NULL)
		return 0;
	while (s[n] != 0)
		n++;
	return n;
}

/* Copies into a fixed buffer of cap units, always terminated. */
static void wcopy(wchar *dst, const wchar *src, size_t cap)
{
	size_t n = wlen(src);
	if (n >= cap)
		n = cap - 1;
	if (n > 0)
		memcpy(dst, src, n * sizeof(wchar));
	dst[n] = 0;
}

static int weq(const wchar *a, const wchar *b)
{
	size_t n = wlen(a);
	return n == wlen(b) && memcmp(a, b, n * sizeof(wchar)) == 0;
}

/* A malloc'd copy for a returned string. */
static wchar *wdup(const wchar *s)
{
	size_t n = wlen(s);
	wchar *r = malloc((n + 1) * sizeof(wchar));
	if (r == NULL)
		return NULL;
	if (n > 0)
		memcpy(r, s, n * sizeof(wchar));
	r[n] = 0;
	return r;
}

/* ASCII or UTF-8 text to UTF-16 in a fixed buffer. */
static void wfromutf8(wchar *dst, const char *src, size_t cap)
{
	size_t n = 0;
	const unsigned char *p = (const unsigned char *)src;
	while (*p != 0 && n + 1 < cap) {
		uint32_t c = *p++;
		if (c >= 0xe0 && p[0] != 0 && p[1] != 0) {
			c = ((c & 0x0f) << 12) | ((p[0] & 0x3f) << 6) | (p[1] & 0x3f);
			p += 2;
		} else if (c >= 0xc0 && p[0] != 0) {
			c = ((c & 0x1f) << 6) | (p[0] & 0x3f);
			p += 1;
		}
		dst[n++] = (wchar)c;
	}
	dst[n] = 0;
}

static wchar *wdupfromutf8(const char *s)
{
	wchar buf[PATH_LEN];
	wfromutf8(buf, s, PATH_LEN);
	return wdup(buf);
}

/* UTF-16 to UTF-8 for file names; the result is malloc'd. */
static char *toutf8(const wchar *s)
{
	size_t n = wlen(s), i, o = 0;
	char *r = malloc(n * 3 + 1);
	if (r == NULL)
		return NULL;
	for (i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c < 0x80) {
			r[o++] = (char)c;
		} else if (c < 0x800) {
			r[o++] = (char)(0xc0 | (c >> 6));
			r[o++] = (char)(0x80 | (c & 0x3f));
		} else {
			r[o++] = (char)(0xe0 | (c >> 12));
			r[o++] = (char)(0x80 | ((c >> 6) & 0x3f));
			r[o++] = (char)(0x80 | (c & 0x3f));
		}
	}
	r[o] = 0;
	return r;
}

/* A record's text field: one byte per character, zero-filled, at most cap - 1 characters. */
static void rec_put(uint8_t *field, const wchar *s, size_t cap)
{
	size_t n = wlen(s), i;
	if (n >= cap)
		n = cap - 1;
	memset(field, 0, cap);
	for (i = 0; i < n; i++)
		field[i] = (uint8_t)(s[i] < 256 ? s[i] : '?');
}

static void rec_get(wchar *dst, const uint8_t *field, size_t cap)
{
	size_t i;
	for (i = 0; i + 1 < cap && field[i] != 0; i++)
		dst[i] = field[i];
	dst[i] = 0;
}

static int rec_eq(const uint8_t *field, const wchar *s, size_t cap)
{
	wchar buf[PATH_LEN];
	rec_get(buf, field, cap < PATH_LEN ? cap : PATH_LEN);
	return weq(buf, s);
}

/* ---------- messages ---------- */

static const char *message_text(int code)
{
	switch (code) {
	case MSG_OK:      return "";
	case MSG_FAILED:  return "The operation failed.";
	case MSG_NOFILE:  return "The file could not be opened.";
	case MSG_BADID:   return "No such item.";
	case MSG_NOTHERE: return "Not available in the engine stand-in.";
	case MSG_REFUSED: return "Registration is not available in the engine stand-in.";
	case MSG_NOSTYLE: return "The file is not a style of this object's type.";
	case MSG_NONAME:  return "A name can't be empty.";
	default:          return "Unknown message.";
	}
}

static int set_code(int code)
{
	last_code = code;
	wfromutf8(last_text, message_text(code), 256);
	return code;
}

static int ok(void)
{
	return set_code(MSG_OK);
}

/* ---------- files ---------- */

static FILE *wopen(const wchar *path, const char *mode)
{
	char *p = toutf8(path);
	FILE *f;
	if (p == NULL)
		return NULL;
	f = fopen(p, mode);
	free(p);
	return f;
}

static int file_exists(const wchar *path)
{
	FILE *f = wopen(path, "rb");
	if (f == NULL)
		return 0;
	fclose(f);
	return 1;
}

/* Writes a small file that says what made it. */
static int write_standin_file(const wchar *path, const char *what)
{
	FILE *f = wopen(path, "wb");
	if (f == NULL)
		return set_code(MSG_NOFILE);
	fprintf(f, "Written by the engine stand-in (%s). It renders nothing.\n", what);
	fclose(f);
	return ok();
}

/* ---------- application ---------- */

static void clear_project(void);

int AppInit(uint32_t options)
{
	(void)options;
	clear_project();
	ok();
	return 1;
}

void AppEnd(void)
{
	preview_running = 0;
	output_running = 0;
}

int AppOEM(void)
{
	return 0;
}

uint32_t GetAppCoreVersion(void)
{
	return 1;
}

int RecoveryStatus(void)
{
	return 0;
}

int RecoverySubmitReport(uint32_t options, const wchar *comment)
{
	(void)options;
	(void)comment;
	return ok();
}

int RecoveryApply(void)
{
	return set_code(MSG_NOTHERE);
}

void RenderEnd(void)
{
	output_running = 0;
}

int EyedropperStart(void)
{
	return ok();
}

/* No colour is ever picked: the stand-in shows no picture. */
int EyedropperGet(void)
{
	return -1;
}

void EyedropperCancel(void)
{
}

void SetMediaLibEnable(uint32_t enable)
{
	(void)enable;
}

static uint32_t clamp_channel(int v)
{
	return v < 0 ? 0 : (v > 255 ? 255 : (uint32_t)v);
}

/* Colour words are 0xAARRGGBB. */
uint32_t ColorAddSub(uint32_t color, int red, int green, int blue)
{
	uint32_t r = clamp_channel((int)((color >> 16) & 0xff) + red);
	uint32_t g = clamp_channel((int)((color >> 8) & 0xff) + green);
	uint32_t b = clamp_channel((int)(color & 0xff) + blue);
	return (color & 0xff000000u) | (r << 16) | (g << 8) | b;
}

wchar *GetAppName(void)
{
	return wdupfromutf8("Engine stand-in");
}

wchar *GetAppVersion(void)
{
	return wdupfromutf8("0.0.0");
}

int GetAppUpdateAvailable(uint32_t options)
{
	(void)options;
	return 0;
}

/* A build id leads with the build's year, which the program reads as a settings version. */
wchar *GetAppBuildID(void)
{
	return wdupfromutf8("20260101");
}

/* AppEdition: 1 = Basic. */
uint32_t GetAppEdition(void)
{
	return 1;
}

uint32_t GetAppDynamicEdition(void)
{
	return 1;
}

wchar *GetAppDynamicEditionName(void)
{
	return wdupfromutf8("Basic");
}

uint32_t GetAppUpgradeEligible(void)
{
	return 0;
}

int GoFull(const wchar *user, const wchar *key, uint32_t options)
{
	(void)user;
	(void)key;
	(void)options;
	return set_code(MSG_REFUSED);
}

/* ---------- messages (exports) ---------- */

void MessageDisplay(int code)
{
	if (code != MSG_OK)
		fprintf(stderr, "engine message %d: %s\n", code, message_text(code));
}

void MessageDisplayLast(void)
{
	if (last_code != MSG_OK) {
		char *text = toutf8(last_text);
		fprintf(stderr, "engine message %d: %s\n", last_code, text != NULL ? text : "");
		free(text);
	}
}

int MessageGetLastCode(void)
{
	return last_code;
}

wchar *MessageGetText(int code)
{
	return wdupfromutf8(message_text(code));
}

/* ---------- inputs ---------- */

/*
 * No media is decoded: an input lasts as long as the project, which is also its latest time.
 * A still image has no length of its own: both fields hold 100, as the entry picker caps the
 * image's Opacity % at them.
 */
static struct input *input_at(uint32_t id)
{
	float top;
	if (id >= state.input_count) {
		set_code(MSG_BADID);
		return NULL;
	}
	top = state.inputs[id].type == INPUT_IMAGE ? 100.0f : state.length;
	memcpy(state.inputs[id].main + MAIN_LENGTH, &top, sizeof(float));
	memcpy(state.inputs[id].main + MAIN_MAXTIME, &top, sizeof(float));
	return &state.inputs[id];
}

static uint8_t *main_name(struct input *in)
{
	return in->main + MAIN_NAME;
}

static uint8_t *main_path(struct input *in)
{
	return in->main + MAIN_PATH;
}

/* Input type from the file extension: 1 video, 2 image, 3 audio, 4 data. */
static uint32_t type_of_path(const char *path)
{
	static const char *video[] = { "mp4", "mov", "avi", "mkv", "wmv", "mts", "m4v", "mpg", NULL };
	static const char *image[] = { "jpg", "jpeg", "png", "bmp", "gif", "tif", "tiff", NULL };
	static const char *audio[] = { "wav", "mp3", "m4a", "aac", "wma", "ogg", NULL };
	const char *dot = strrchr(path, '.');
	char ext[8];
	size_t i;
	const char **list;
	if (dot == NULL || strlen(dot + 1) >= sizeof(ext))
		return 4;
	for (i = 0; dot[1 + i] != 0; i++)
		ext[i] = (char)((dot[1 + i] >= 'A' && dot[1 + i] <= 'Z') ? dot[1 + i] + 32 : dot[1 + i]);
	ext[i] = 0;
	for (list = video; *list != NULL; list++)
		if (strcmp(ext, *list) == 0)
			return 1;
	for (list = image; *list != NULL; list++)
		if (strcmp(ext, *list) == 0)
			return 2;
	for (list = audio; *list != NULL; list++)
		if (strcmp(ext, *list) == 0)
			return 3;
	return 4;
}

/* Name, path and type of an input come from its file. */
static void set_input_file(struct input *in, const wchar *path)
{
	char *p = toutf8(path);
	const char *base;
	char name[NAME_LEN * 3];
	char *dot;
	wchar wname[NAME_LEN];
	memset(in->main, 0, MAIN_SIZE);
	rec_put(main_path(in), path, PATH_LEN);
	base = p != NULL ? strrchr(p, '/') : NULL;
	base = base != NULL ? base + 1 : (p != NULL ? p : "");
	snprintf(name, sizeof(name), "%s", base);
	dot = strrchr(name, '.');
	if (dot != NULL && dot != name)
		*dot = 0;
	wfromutf8(wname, name, NAME_LEN);
	rec_put(main_name(in), wname, NAME_LEN);
	in->type = p != NULL ? type_of_path(p) : 4;
	in->main[MAIN_TYPE] = (uint8_t)in->type;
	free(p);
}

uint32_t InputCount(void)
{
	return state.input_count;
}

uint32_t InputAdd(const wchar *path)
{
	struct input *in;
	if (!file_exists(path)) {
		set_code(MSG_NOFILE);
		return NONE;
	}
	if (state.input_count >= MAX_INPUTS) {
		set_code(MSG_FAILED);
		return NONE;
	}
	in = &state.inputs[state.input_count];
	memset(in, 0, sizeof(*in));
	set_input_file(in, path);
	ok();
	return state.input_count++;
}

/* The stand-in knows no multi-part files: every file is a single part. */
int InputCheckMultiPart(const wchar *path)
{
	(void)path;
	ok();
	return -1;
}

uint32_t InputAddMultiPart(const wchar *path)
{
	return InputAdd(path);
}

int InputChange(uint32_t id, const wchar *path)
{
	struct input *in = input_at(id);
	if (in == NULL)
		return last_code;
	if (!file_exists(path))
		return set_code(MSG_NOFILE);
	set_input_file(in, path);
	return ok();
}

static void fix_input_ref(uint32_t *ref, uint32_t removed)
{
	if (*ref == removed)
		*ref = NONE;
	else if (*ref != NONE && *ref > removed)
		(*ref)--;
}

int InputRemove(uint32_t id, uint32_t options)
{
	uint32_t i;
	(void)options;
	if (input_at(id) == NULL)
		return last_code;
	memmove(&state.inputs[id], &state.inputs[id + 1], (state.input_count - id - 1) * sizeof(struct input));
	state.input_count--;
	fix_input_ref(&state.primary_input, id);
	fix_input_ref(&state.data_input, id);
	fix_input_ref(&state.length_match, id);
	for (i = 0; i < slot_count; i++)
		fix_input_ref(&slot_inputs[i], id);
	return ok();
}

uint32_t InputFind(const wchar *name)
{
	uint32_t i;
	for (i = 0; i < state.input_count; i++)
		if (rec_eq(main_name(&state.inputs[i]), name, NAME_LEN)) {
			ok();
			return i;
		}
	set_code(MSG_BADID);
	return NONE;
}

int InputRename(uint32_t id, const wchar *name)
{
	struct input *in = input_at(id);
	if (in == NULL)
		return last_code;
	if (wlen(name) == 0)
		return set_code(MSG_NONAME);
	rec_put(main_name(in), name, NAME_LEN);
	return ok();
}

uint32_t InputGetType(uint32_t id)
{
	struct input *in = input_at(id);
	return in != NULL ? in->type : 0;
}

/* Every input is a single part here, so an input is its own parent and its own first part. */
uint32_t InputGetParent(uint32_t id)
{
	return input_at(id) != NULL ? id : NONE;
}

uint32_t InputGetFirstChild(uint32_t id)
{
	return input_at(id) != NULL ? id : NONE;
}

wchar *InputGetName(uint32_t id)
{
	struct input *in = input_at(id);
	wchar name[NAME_LEN];
	if (in == NULL)
		return NULL;
	rec_get(name, main_name(in), NAME_LEN);
	return wdup(name);
}

float InputGetLength(uint32_t id, uint32_t type)
{
	struct input *in = input_at(id);
	float length = 0;
	(void)type;
	if (in != NULL)
		memcpy(&length, in->main + MAIN_LENGTH, sizeof(float));
	return length;
}

int InputChangeOrder(uint32_t id, int direction)
{
	struct input tmp;
	uint32_t other = id + (uint32_t)direction;
	if (input_at(id) == NULL)
		return last_code;
	if (other >= state.input_count)
		return set_code(MSG_FAILED);
	tmp = state.inputs[id];
	state.inputs[id] = state.inputs[other];
	state.inputs[other] = tmp;
	return ok();
}

/* The stand-in joins no parts: there is nothing to rebuild. */
int InputUpdateJoin(uint32_t id)
{
	return input_at(id) != NULL ? ok() : last_code;
}

void *InputGetMain(uint32_t id)
{
	struct input *in = input_at(id);
	return in != NULL ? in->main : NULL;
}

void *InputGetData(uint32_t id)
{
	struct input *in = input_at(id);
	return in != NULL ? in->data : NULL;
}

void *InputGetAdjust(uint32_t id)
{
	struct input *in = input_at(id);
	return in != NULL ? in->adjust : NULL;
}

int InputSetMain(uint32_t id, const void *info)
{
	struct input *in = input_at(id);
	if (in == NULL)
		return last_code;
	memcpy(in->main, info, MAIN_SIZE);
	in->type = in->main[MAIN_TYPE];
	return ok();
}

int InputSetData(uint32_t id, const void *info)
{
	struct input *in = input_at(id);
	if (in == NULL)
		return last_code;
	memcpy(in->data, info, DATA_SIZE);
	return ok();
}

int InputSetAdjust(uint32_t id, const void *info)
{
	struct input *in = input_at(id);
	if (in == NULL)
		return last_code;
	memcpy(in->adjust, info, ADJUST_SIZE);
	return ok();
}

int InputExportAudio(uint32_t id, float time, float length, const wchar *path)
{
	(void)time;
	(void)length;
	if (input_at(id) == NULL)
		return last_code;
	return write_standin_file(path, "audio export");
}

/* A data profile file holds the input's data record as it is. */
int InputExportDataProfile(uint32_t id, const wchar *path)
{
	struct input *in = input_at(id);
	FILE *f;
	if (in == NULL)
		return last_code;
	f = wopen(path, "wb");
	if (f == NULL)
		return set_code(MSG_NOFILE);
	fwrite(in->data, 1, DATA_SIZE, f);
	fclose(f);
	return ok();
}

int InputImportDataProfile(uint32_t id, const wchar *path)
{
	struct input *in = input_at(id);
	uint8_t buf[DATA_SIZE];
	FILE *f;
	size_t n;
	if (in == NULL)
		return last_code;
	f = wopen(path, "rb");
	if (f == NULL)
		return set_code(MSG_NOFILE);
	n = fread(buf, 1, DATA_SIZE, f);
	fclose(f);
	if (n != DATA_SIZE)
		return set_code(MSG_FAILED);
	memcpy(in->data, buf, DATA_SIZE);
	return ok();
}

/*
 * ---------- input data ----------
 * A data input's file is text: a first line of comma-separated field names, then one line of
 * comma-separated numbers per second from the start. Other inputs carry no data fields.
 */

/* Copies cell `field` of line `line` (0 = the names) of a data input's file; 0 if there is none. */
static int data_cell(uint32_t id, uint32_t line, uint32_t field, char *cell, size_t cap)
{
	struct input *in = input_at(id);
	wchar path[PATH_LEN];
	char text[4096], *p = text;
	FILE *f;
	uint32_t i;
	if (in == NULL || in->type != 4)
		return 0;
	rec_get(path, main_path(in), PATH_LEN);
	f = wopen(path, "rb");
	if (f == NULL)
		return 0;
	for (i = 0; i <= line && fgets(text, sizeof(text), f) != NULL; i++)
		;
	fclose(f);
	if (i <= line)
		return 0;
	text[strcspn(text, "\r\n")] = 0;
	while (p != NULL && field-- > 0)
		if ((p = strchr(p, ',')) != NULL)
			p++;
	if (p == NULL)
		return 0;
	snprintf(cell, cap, "%.*s", (int)strcspn(p, ","), p);
	return 1;
}

double InputHandlerGetDataTypeValue(uint32_t id, float time, uint32_t mode, uint32_t type)
{
	(void)id; (void)time; (void)mode; (void)type;
	return 0.0;
}

double InputHandlerGetDataFieldValue(uint32_t id, float time, uint32_t mode, uint32_t field)
{
	char cell[64];
	(void)mode;
	return data_cell(id, 1 + (uint32_t)(time > 0 ? time : 0), field, cell, sizeof(cell)) ? strtod(cell, NULL) : 0.0;
}

wchar *InputHandlerGetDataFieldName(uint32_t id, uint32_t field, uint32_t options)
{
	char name[NAME_LEN];
	(void)options;
	if (!data_cell(id, 0, field, name, sizeof(name))) {
		set_code(MSG_BADID);
		return NULL;
	}
	ok();
	return wdupfromutf8(name);
}

uint32_t InputHandlerGetDataFieldIndex(uint32_t id, const wchar *name)
{
	char cell[NAME_LEN];
	wchar wcell[NAME_LEN];
	uint32_t i;
	for (i = 0; data_cell(id, 0, i, cell, sizeof(cell)); i++) {
		wfromutf8(wcell, cell, NAME_LEN);
		if (weq(wcell, name)) {
			ok();
			return i;
		}
	}
	set_code(MSG_BADID);
	return NONE;
}

int InputHandlerGetGeoLocation(uint32_t id, double *latitude, double *longitude)
{
	(void)id; (void)latitude; (void)longitude;
	return set_code(MSG_NOTHERE);
}

uint32_t InputHandlerHasEmbeddedData(uint32_t id)
{
	(void)id;
	return 0;
}

uint32_t InputHandlerExtractEmbeddedData(uint32_t id)
{
	(void)id;
	set_code(MSG_NOTHERE);
	return NONE;
}

wchar *LocationGetName(double latitude, double longitude)
{
	char buf[64];
	snprintf(buf, sizeof(buf), "%.5f, %.5f", latitude, longitude);
	return wdupfromutf8(buf);
}

void *LocationGetTrackForInput(uint32_t input, uint32_t index, uint32_t options)
{
	(void)input; (void)index; (void)options;
	return NULL;
}

uint32_t GetIconCount(void)
{
	return 0;
}

wchar *GetIconName(uint32_t index, uint32_t kind)
{
	(void)index; (void)kind;
	return NULL;
}

uint32_t GetIconID(const wchar *name, uint32_t kind)
{
	(void)name; (void)kind;
	return NONE;
}

/* ---------- display objects ---------- */

static struct dispobj *object_at(uint32_t id)
{
	if (id >= state.object_count) {
		set_code(MSG_BADID);
		return NULL;
	}
	return &state.objects[id];
}

static uint8_t *object_name(struct dispobj *o)
{
	return o->info + INFO_NAME;
}

/* The record's param fields point at the object's own block. */
static void link_param(struct dispobj *o)
{
	uint32_t size = PARAM_SIZE;
	void *param = o->param;
	memcpy(o->info + INFO_PARAMSIZE, &size, sizeof(size));
	memcpy(o->info + INFO_PARAM, &param, sizeof(param));
}

uint32_t DispObjCount(void)
{
	return state.object_count;
}

uint32_t DispObjFind(const wchar *name);

/* A new object is named "Object <n>", n from the count up to the first name no object has. */
uint32_t DispObjAdd(uint32_t type, uint32_t input)
{
	struct dispobj *o;
	char name[32];
	wchar wname[32];
	uint32_t n = state.object_count;
	if (state.object_count >= MAX_OBJECTS) {
		set_code(MSG_FAILED);
		return NONE;
	}
	o = &state.objects[state.object_count];
	memset(o, 0, sizeof(*o));
	o->type = type;
	o->info[INFO_TYPE] = (uint8_t)type;
	o->info[INFO_INPUT] = (uint8_t)input;
	o->info[INFO_VISIBLE] = 1;
	do {
		snprintf(name, sizeof(name), "Object %u", n++);
		wfromutf8(wname, name, 32);
	} while (DispObjFind(wname) != NONE);
	rec_put(object_name(o), wname, NAME_LEN);
	ok();
	return state.object_count++;
}

int DispObjRemove(uint32_t id, uint32_t options)
{
	(void)options;
	if (object_at(id) == NULL)
		return last_code;
	if (id == 0)
		return set_code(MSG_FAILED);
	memmove(&state.objects[id], &state.objects[id + 1], (state.object_count - id - 1) * sizeof(struct dispobj));
	state.object_count--;
	return ok();
}

int DispObjChangeOrder(uint32_t id, int direction, uint32_t options)
{
	static struct dispobj tmp;
	uint32_t other = id + (uint32_t)direction;
	if (object_at(id) == NULL)
		return last_code;
	if (id == 0 || other == 0 || other >= state.object_count)
		return set_code(MSG_FAILED);
	/* Option 1 moves the object all the way, one step at a time, to the end it moves to. */
	do {
		tmp = state.objects[id];
		state.objects[id] = state.objects[other];
		state.objects[other] = tmp;
		id = other;
		other = id + (uint32_t)direction;
	} while (options == 1 && direction != 0 && other != 0 && other < state.object_count);
	return ok();
}

uint32_t DispObjFind(const wchar *name)
{
	uint32_t i;
	for (i = 0; i < state.object_count; i++)
		if (rec_eq(object_name(&state.objects[i]), name, NAME_LEN)) {
			ok();
			return i;
		}
	set_code(MSG_BADID);
	return NONE;
}

uint32_t DispObjGetType(uint32_t id)
{
	struct dispobj *o = object_at(id);
	return o != NULL ? o->type : 0;
}

void *DispObjGet(uint32_t id)
{
	struct dispobj *o = object_at(id);
	if (o == NULL)
		return NULL;
	link_param(o);
	return o->info;
}

/* The type stays the object's own; the param block is set through DispObjSetParam. */
int DispObjSet(uint32_t id, const void *info)
{
	struct dispobj *o = object_at(id);
	if (o == NULL)
		return last_code;
	memcpy(o->info, info, INFO_SIZE);
	o->info[INFO_TYPE] = (uint8_t)o->type;
	link_param(o);
	return ok();
}

int DispObjSetInput(uint32_t id, uint32_t input)
{
	struct dispobj *o = object_at(id);
	if (o == NULL)
		return last_code;
	o->info[INFO_INPUT] = (uint8_t)input;
	return ok();
}

int DispObjSetDataField(uint32_t id, const wchar *field)
{
	struct dispobj *o = object_at(id);
	if (o == NULL)
		return last_code;
	if (o->type == TYPE_GAUGE)
		rec_put(o->param + PARAM_DATAFIELD, field, NAME_LEN);
	return ok();
}

void *DispObjGetParam(uint32_t id)
{
	struct dispobj *o = object_at(id);
	return o != NULL ? o->param : NULL;
}

/*
 * The call carries no size. The program passes blocks from Marshal.AllocHGlobal (malloc under
 * Mono), each the size of the C# struct it marshalled, so the block's own size is copied.
 */
int DispObjSetParam(uint32_t id, const void *param)
{
	struct dispobj *o = object_at(id);
	size_t size;
	if (o == NULL)
		return last_code;
	if (param == NULL)
		return set_code(MSG_FAILED);
	size = malloc_usable_size((void *)param);
	if (size > PARAM_SIZE)
		size = PARAM_SIZE;
	memcpy(o->param, param, size);
	return ok();
}

/*
 * ---------- styles: a style file is a header line naming the object type it was saved from,
 * then the start of that type's param block, as far as the file holds it ----------
 */

static const char style_header[] = "engine stand-in style %u\n";

/* The object type in a style file's header; NONE when the file is not a style. */
static uint32_t style_type(FILE *f)
{
	char line[64];
	uint32_t type;
	if (fgets(line, sizeof(line), f) == NULL || sscanf(line, style_header, &type) != 1)
		return NONE;
	return type;
}

int DispObjExportStyle(uint32_t id, const wchar *path)
{
	struct dispobj *o = object_at(id);
	FILE *f;
	if (o == NULL)
		return last_code;
	f = wopen(path, "wb");
	if (f == NULL)
		return set_code(MSG_NOFILE);
	fprintf(f, style_header, o->type);
	fwrite(o->param, 1, PARAM_SIZE, f);
	fclose(f);
	return ok();
}

/* Only a style of the object's own type is applied; the block past the file's end stays. */
int DispObjImportStyle(uint32_t id, const wchar *path, uint32_t flags)
{
	struct dispobj *o = object_at(id);
	FILE *f;
	(void)flags;
	if (o == NULL)
		return last_code;
	f = wopen(path, "rb");
	if (f == NULL)
		return set_code(MSG_NOFILE);
	if (style_type(f) != o->type) {
		fclose(f);
		return set_code(MSG_NOSTYLE);
	}
	fread(o->param, 1, PARAM_SIZE, f);
	fclose(f);
	return ok();
}

static int compare_names(const void *a, const void *b)
{
	return strcmp(*(char *const *)a, *(char *const *)b);
}

/* Lists the style files of a folder that are of the object's type, sorted by name. */
int DispObjListStyleInit(uint32_t id, const wchar *folder)
{
	struct dispobj *o = object_at(id);
	char *dir;
	DIR *d;
	struct dirent *e;
	uint32_t i;
	for (i = 0; i < style_count; i++)
		free(style_names[i]);
	style_count = 0;
	if (o == NULL)
		return last_code;
	dir = toutf8(folder);
	d = dir != NULL ? opendir(dir) : NULL;
	if (d == NULL) {
		free(dir);
		return set_code(MSG_NOFILE);
	}
	while ((e = readdir(d)) != NULL && style_count < MAX_STYLES) {
		FILE *f;
		char *full = malloc(strlen(dir) + strlen(e->d_name) + 2);
		if (full == NULL)
			break;
		sprintf(full, "%s/%s", dir, e->d_name);
		f = fopen(full, "rb");
		if (f != NULL && style_type(f) == o->type)
			style_names[style_count++] = strdup(e->d_name);
		if (f != NULL)
			fclose(f);
		free(full);
	}
	closedir(d);
	free(dir);
	qsort(style_names, style_count, sizeof(char *), compare_names);
	ok();
	return (int)style_count;
}

wchar *DispObjListStyleGet(uint32_t index)
{
	if (index >= style_count)
		return NULL;
	return wdupfromutf8(style_names[index]);
}

uint32_t DispObjImportStyleCreateSimplePreview(void *hwnd, uint32_t width, uint32_t height)
{
	(void)hwnd; (void)width; (void)height;
	return next_preview_id++;
}

/* ---------- bitmap objects ---------- */

int DispObjBitmapClear(uint32_t id)
{
	struct dispobj *o = object_at(id);
	if (o == NULL)
		return last_code;
	o->bitmap_path[0] = 0;
	return ok();
}

/* The object keeps the image file's path; it is not decoded. */
int DispObjBitmapImport(uint32_t id, const wchar *path)
{
	struct dispobj *o = object_at(id);
	if (o == NULL)
		return last_code;
	if (!file_exists(path))
		return set_code(MSG_NOFILE);
	wcopy(o->bitmap_path, path, PATH_LEN);
	return ok();
}

/* Writes the bytes of the image the object holds; without one there is nothing to export. */
int DispObjBitmapExport(uint32_t id, const wchar *path)
{
	struct dispobj *o = object_at(id);
	FILE *in, *out;
	char buf[4096];
	size_t n;
	if (o == NULL)
		return last_code;
	if (o->bitmap_path[0] == 0)
		return set_code(MSG_FAILED);
	in = wopen(o->bitmap_path, "rb");
	if (in == NULL)
		return set_code(MSG_NOFILE);
	out = wopen(path, "wb");
	if (out == NULL) {
		fclose(in);
		return set_code(MSG_NOFILE);
	}
	while ((n = fread(buf, 1, sizeof(buf), in)) > 0)
		fwrite(buf, 1, n, out);
	fclose(in);
	fclose(out);
	return ok();
}

uint8_t DispObjBitmapGetOptions(uint32_t id)
{
	struct dispobj *o = object_at(id);
	return o != NULL ? o->bitmap_options : 0;
}

int DispObjBitmapSetOptions(uint32_t id, uint8_t options)
{
	struct dispobj *o = object_at(id);
	if (o == NULL)
		return last_code;
	o->bitmap_options = options;
	return ok();
}

uint32_t DispObjBitmapSimplePreview(uint32_t id, void *hwnd, uint32_t width, uint32_t height)
{
	(void)id; (void)hwnd; (void)width; (void)height;
	return next_preview_id++;
}

void DispObjGroupCalcPosSize(uint32_t id)
{
	(void)id;
}

void DispObjGroupChangePosSize(uint32_t id)
{
	(void)id;
}

/* ---------- previews (nothing is drawn) ---------- */

uint32_t SimplePreviewCreateForInput(uint32_t input, void *hwnd, uint32_t width, uint32_t height, uint32_t options, uint32_t type)
{
	(void)input; (void)hwnd; (void)width; (void)height; (void)options; (void)type;
	return next_preview_id++;
}

uint32_t SimplePreviewCreateForDispObj(uint32_t dispObj, void *hwnd, uint32_t width, uint32_t height, uint32_t options)
{
	(void)dispObj; (void)hwnd; (void)width; (void)height; (void)options;
	return next_preview_id++;
}

void SimplePreviewClose(uint32_t preview)
{
	(void)preview;
}

int SimplePreviewDraw(uint32_t preview, float time, uint32_t mode, uint32_t flags)
{
	(void)preview; (void)time; (void)mode; (void)flags;
	return ok();
}

void SimplePreviewRedraw(uint32_t preview)
{
	(void)preview;
}

int MainPreviewInit(void *hwnd, uint32_t resolutionX, uint32_t resolutionY, uint32_t width, uint32_t height, float frameRate, uint32_t quality, uint32_t options)
{
	(void)hwnd; (void)quality; (void)options;
	/* A width or height of 0 is the window's own size. */
	preview_width = width != 0 ? width : resolutionX;
	preview_height = height != 0 ? height : resolutionY;
	if (frameRate > 0)
		preview_step = 1.0f / frameRate;
	return ok();
}

int MainPreviewInitForRender(void *hwnd, uint32_t resolutionX, uint32_t resolutionY)
{
	(void)hwnd; (void)resolutionX; (void)resolutionY;
	return ok();
}

void MainPreviewRun(float start, float frameRate, uint32_t flags)
{
	(void)flags;
	if (frameRate > 0)
		preview_step = 1.0f / frameRate;
	preview_time = start;
	/* Frame rate 0 draws the one frame at start: the preview does not run. */
	preview_running = frameRate > 0;
}

void MainPreviewRedraw(void)
{
}

void MainPreviewStop(void)
{
	preview_running = 0;
}

/* While running, each query moves the time on by one frame, up to the project's length. */
float MainPreviewGetTime(void)
{
	if (preview_running) {
		preview_time += preview_step;
		if (preview_time >= state.length) {
			preview_time = state.length;
			preview_running = 0;
		}
	}
	return preview_time;
}

/* The topmost shown object (the last one) whose rectangle holds the clicked pixel; not the root. */
uint32_t MainPreviewGetObjFromClick(int x, int y, uint32_t options, float time)
{
	uint32_t id;
	float px, py, r[4];
	(void)options; (void)time;
	if (preview_width == 0 || preview_height == 0)
		return NONE;
	px = x * 100.0f / preview_width;
	py = (float)((int)preview_height - y) * 100.0f / preview_height;
	for (id = state.object_count; id-- > 1; ) {
		memcpy(r, state.objects[id].info + INFO_RECT, sizeof(r));
		if (state.objects[id].info[INFO_VISIBLE] && px >= r[0] && px <= r[0] + r[2] && py >= r[1] && py <= r[1] + r[3])
			return id;
	}
	return NONE;
}

uint32_t MainPreviewIsRunning(void)
{
	return (uint32_t)preview_running;
}

/* ---------- output ---------- */

void OutputHandlerSetMultiTask(uint32_t flags)
{
	(void)flags;
}

int OutputHandlerCreate(const wchar *path, uint32_t format, uint32_t resolutionX, uint32_t resolutionY, float frameRate, float bitRate, uint32_t quality, uint32_t audioFormat, uint32_t audioRate, uint32_t channels, uint32_t flags, float start, float end)
{
	(void)format; (void)resolutionX; (void)resolutionY; (void)frameRate; (void)bitRate;
	(void)quality; (void)audioFormat; (void)audioRate; (void)channels; (void)flags;
	if (write_standin_file(path, "render output") != MSG_OK)
		return last_code;
	/* An empty range means the whole project. */
	if (end <= start) {
		start = 0;
		end = state.length;
	}
	output_time = start;
	output_end = end > start ? end : start;
	output_step = (output_end - start) / 50.0f;
	if (output_step < 0.04f)
		output_step = 0.04f;
	output_running = 1;
	return ok();
}

void OutputHandlerStop(void)
{
	output_running = 0;
}

/* While running, each query moves the time on by a fiftieth of the range, up to its end. */
float OutputHandlerGetTime(void)
{
	if (output_running) {
		output_time += output_step;
		if (output_time >= output_end) {
			output_time = output_end;
			output_running = 0;
		}
	}
	return output_time;
}

uint32_t OutputHandlerIsRunning(void)
{
	return (uint32_t)output_running;
}

/* ---------- project ---------- */

/* A project starts with its root group, object 0, which is never removed or moved. */
static void clear_project(void)
{
	memset(&state, 0, sizeof(state));
	state.object_count = 1;
	state.objects[0].type = 1;
	state.objects[0].info[INFO_TYPE] = 1;
	state.objects[0].info[INFO_INPUT] = (uint8_t)NONE;
	state.primary_input = NONE;
	state.data_input = NONE;
	state.length_match = NONE;
	state.speed_unit = default_speed_unit;
	undo_valid = 0;
	preview_running = 0;
	preview_time = 0;
}

void ProjectNew(void)
{
	clear_project();
	ok();
}

/*
 * A project file is a header line, then the inputs, the display objects and the project
 * settings as they are held in memory.
 */
static const char project_header[] = "engine stand-in project\n";

int ProjectSave(const wchar *path)
{
	FILE *f = wopen(path, "wb");
	size_t rest = offsetof(struct project, length);
	if (f == NULL)
		return set_code(MSG_NOFILE);
	fwrite(project_header, 1, sizeof(project_header) - 1, f);
	fwrite(&state.input_count, sizeof(uint32_t), 1, f);
	fwrite(state.inputs, sizeof(struct input), state.input_count, f);
	fwrite(&state.object_count, sizeof(uint32_t), 1, f);
	fwrite(state.objects, sizeof(struct dispobj), state.object_count, f);
	fwrite((uint8_t *)&state + rest, 1, sizeof(state) - rest, f);
	fclose(f);
	return ok();
}

int ProjectOpen(const wchar *path)
{
	static struct project loaded;
	char header[sizeof(project_header)];
	size_t rest = offsetof(struct project, length);
	FILE *f = wopen(path, "rb");
	int good;
	if (f == NULL)
		return set_code(MSG_NOFILE);
	memset(&loaded, 0, sizeof(loaded));
	good = fread(header, 1, sizeof(project_header) - 1, f) == sizeof(project_header) - 1
		&& memcmp(header, project_header, sizeof(project_header) - 1) == 0
		&& fread(&loaded.input_count, sizeof(uint32_t), 1, f) == 1
		&& loaded.input_count <= MAX_INPUTS
		&& fread(loaded.inputs, sizeof(struct input), loaded.input_count, f) == loaded.input_count
		&& fread(&loaded.object_count, sizeof(uint32_t), 1, f) == 1
		&& loaded.object_count <= MAX_OBJECTS
		&& fread(loaded.objects, sizeof(struct dispobj), loaded.object_count, f) == loaded.object_count
		&& fread((uint8_t *)&loaded + rest, 1, sizeof(loaded) - rest, f) == sizeof(loaded) - rest;
	fclose(f);
	if (!good)
		return set_code(MSG_FAILED);
	memcpy(&state, &loaded, sizeof(state));
	undo_valid = 0;
	preview_running = 0;
	preview_time = 0;
	return ok();
}

wchar *ProjectGetUserText(void)
{
	return wdup(state.user_text);
}

void ProjectSetUserText(const wchar *text)
{
	wcopy(state.user_text, text, PATH_LEN);
}

uint32_t ProjectGetSpeedUnit(void)
{
	return state.speed_unit;
}

void ProjectSetSpeedUnit(uint32_t unit)
{
	state.speed_unit = unit;
}

void ProjectSetDefaultSpeedUnit(uint32_t unit)
{
	default_speed_unit = unit;
}

void ProjectSetUndoPoint(void)
{
	memcpy(&undo_point, &state, sizeof(state));
	undo_valid = 1;
}

void ProjectUndo(void)
{
	if (!undo_valid) {
		set_code(MSG_FAILED);
		return;
	}
	memcpy(&state, &undo_point, sizeof(state));
	ok();
}

float ProjectGetLength(uint32_t options)
{
	(void)options;
	return state.length;
}

void ProjectSetLength(float length)
{
	state.length = length;
}

void ProjectSetLengthMatch(uint32_t input)
{
	state.length_match = input;
}

uint32_t ProjectGetLengthMatch(void)
{
	return state.length_match;
}

void ProjectSetPrimaryInput(uint32_t input)
{
	state.primary_input = input;
}

uint32_t ProjectGetPrimaryInput(void)
{
	return state.primary_input;
}

void ProjectSetDataInput(uint32_t input)
{
	state.data_input = input;
}

uint32_t ProjectGetDataInput(void)
{
	return state.data_input;
}

void ProjectSetMarkTime(float time, uint32_t markIndex)
{
	if (markIndex < MAX_MARKS)
		state.marks[markIndex] = time;
}

float ProjectGetMarkTime(uint32_t markIndex)
{
	return markIndex < MAX_MARKS ? state.marks[markIndex] : 0.0f;
}

/* ---------- time text: h:mm:ss.fff ---------- */

float TimeStringToSeconds(const wchar *text)
{
	char *s = toutf8(text);
	double total = 0, part = 0;
	int negative = 0;
	const char *p;
	if (s == NULL)
		return 0;
	p = s;
	while (*p == ' ')
		p++;
	if (*p == '-') {
		negative = 1;
		p++;
	}
	for (;;) {
		char *end;
		part = strtod(p, &end);
		if (*end == ':') {
			total = (total + part) * 60.0;
			p = end + 1;
		} else {
			total += part;
			break;
		}
	}
	free(s);
	return (float)(negative ? -total : total);
}

wchar *TimeSecondsToString(float seconds)
{
	char buf[48];
	double t = seconds < 0 ? -(double)seconds : (double)seconds;
	long ms = (long)(t * 1000.0 + 0.5);
	snprintf(buf, sizeof(buf), "%s%ld:%02ld:%02ld.%03ld", seconds < 0 ? "-" : "",
		ms / 3600000, (ms / 60000) % 60, (ms / 1000) % 60, ms % 1000);
	return wdupfromutf8(buf);
}

/*
 * ---------- template import ----------
 * A template is UTF-8 text: one line "slot=<name>,<type>" per input it needs (type as
 * InputGetType gives it), and one line "object=<type>,<slot>,<name>" per display object it
 * makes, bound to the input chosen for that slot. Other lines are ignored.
 */
static uint32_t tpl_object_count;
static uint32_t tpl_object_types[MAX_OBJECTS];
static uint32_t tpl_object_slots[MAX_OBJECTS];
static wchar tpl_object_names[MAX_OBJECTS][NAME_LEN];

int TemplateImportLoad(const wchar *path, uint32_t options, uint32_t flags)
{
	FILE *f;
	char line[512];
	(void)options;
	(void)flags;
	slot_count = 0;
	tpl_object_count = 0;
	f = wopen(path, "rb");
	if (f == NULL)
		return set_code(MSG_NOFILE);
	while (fgets(line, sizeof(line), f) != NULL) {
		char *comma;
		/* A saved project is no template: the caller then opens it as a project. */
		if (strcmp(line, project_header) == 0) {
			fclose(f);
			return set_code(MSG_FAILED);
		}
		line[strcspn(line, "\r\n")] = 0;
		if (strncmp(line, "object=", 7) == 0 && tpl_object_count < MAX_OBJECTS) {
			char *end;
			tpl_object_types[tpl_object_count] = (uint32_t)strtoul(line + 7, &end, 10);
			tpl_object_slots[tpl_object_count] = *end == ',' ? (uint32_t)strtoul(end + 1, &end, 10) : NONE;
			comma = *end == ',' ? end + 1 : end + strlen(end);
			wfromutf8(tpl_object_names[tpl_object_count], comma, NAME_LEN);
			tpl_object_count++;
			continue;
		}
		if (strncmp(line, "slot=", 5) != 0 || slot_count >= MAX_SLOTS)
			continue;
		comma = strrchr(line + 5, ',');
		slot_types[slot_count] = 0;
		if (comma != NULL) {
			*comma = 0;
			slot_types[slot_count] = (uint32_t)strtoul(comma + 1, NULL, 10);
		}
		wfromutf8(slot_names[slot_count], line + 5, NAME_LEN);
		slot_inputs[slot_count] = NONE;
		slot_count++;
	}
	fclose(f);
	return ok();
}

/* Makes the template's display objects, each bound to the input chosen for its slot. */
int TemplateImportApply(void)
{
	uint32_t i;
	for (i = 0; i < tpl_object_count; i++) {
		uint32_t slot = tpl_object_slots[i];
		uint32_t id = DispObjAdd(tpl_object_types[i], slot < slot_count ? slot_inputs[slot] : NONE);
		if (id == NONE)
			return last_code;
		if (tpl_object_names[i][0] != 0)
			rec_put(object_name(&state.objects[id]), tpl_object_names[i], NAME_LEN);
	}
	return ok();
}

void TemplateImportEnd(void)
{
	slot_count = 0;
	tpl_object_count = 0;
}

uint32_t TemplateImportGetInputCount(void)
{
	return slot_count;
}

wchar *TemplateImportGetInputName(uint32_t index)
{
	return index < slot_count ? wdup(slot_names[index]) : NULL;
}

uint32_t TemplateImportGetInputType(uint32_t index)
{
	return index < slot_count ? slot_types[index] : 0;
}

uint32_t TemplateImportGetInputID(uint32_t index)
{
	return index < slot_count ? slot_inputs[index] : NONE;
}

int TemplateImportSetInputID(uint32_t index, uint32_t input)
{
	if (index >= slot_count)
		return set_code(MSG_BADID);
	slot_inputs[index] = input;
	return ok();
}

uint32_t TemplateImportCreateSimplePreview(void *hwnd, uint32_t width, uint32_t height)
{
	(void)hwnd; (void)width; (void)height;
	return next_preview_id++;
}
