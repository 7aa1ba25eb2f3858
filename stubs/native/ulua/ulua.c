/*
 * Stand-in for the native part of the Lua framework ("ulua"), over Debian's Lua 5.1.
 * Every C# function that Lua calls goes through ulua_tramp: the managed side returns normally
 * and, on an error, leaves the message on the stack and returns ULUA_ERROR; only then, with no
 * managed frame left below, does this side call lua_error. Hooks go the same way.
 * Also here: the traceback handler for protected calls, the pinned number blocks shared with
 * C# (gse_c_get_pinned_array), and the table of C# functions registered for FFI calls.
 * Other parts of the native library add their own .c files beside this one.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "lua.h"
#include "lauxlib.h"
#include "ulua.h"

#define ULUA_ERROR (-1)

typedef int (*ulua_csfunction)(lua_State *L);
typedef int (*ulua_cshook)(lua_State *L, lua_Debug *ar);

static int ulua_raise(lua_State *L)
{
    if (lua_type(L, -1) == LUA_TSTRING)
    {
        luaL_where(L, 1);
        lua_insert(L, -2);
        lua_concat(L, 2);
    }
    return lua_error(L);
}

static int ulua_tramp(lua_State *L)
{
    ulua_csfunction fn = (ulua_csfunction)lua_touserdata(L, lua_upvalueindex(1));
    int n = fn(L);
    if (n == ULUA_ERROR)
        return ulua_raise(L);
    return n;
}

ULUA_API void ulua_pushcsfunction(lua_State *L, void *fn)
{
    lua_pushlightuserdata(L, fn);
    lua_pushcclosure(L, ulua_tramp, 1);
}

/* one C# hook per thread, kept in a weak-keyed registry table under the thread */
static char hook_key;

static void ulua_hook(lua_State *L, lua_Debug *ar)
{
    ulua_cshook fn;
    lua_pushlightuserdata(L, &hook_key);
    lua_rawget(L, LUA_REGISTRYINDEX);
    if (!lua_istable(L, -1))
    {
        lua_pop(L, 1);
        return;
    }
    lua_pushthread(L);
    lua_rawget(L, -2);
    fn = (ulua_cshook)lua_touserdata(L, -1);
    lua_pop(L, 2);
    if (fn != NULL && fn(L, ar) == ULUA_ERROR)
        ulua_raise(L);
}

ULUA_API int ulua_sethook(lua_State *L, void *fn, int mask, int count)
{
    lua_pushlightuserdata(L, &hook_key);
    lua_rawget(L, LUA_REGISTRYINDEX);
    if (!lua_istable(L, -1))
    {
        lua_pop(L, 1);
        lua_newtable(L);
        lua_newtable(L);
        lua_pushliteral(L, "k");
        lua_setfield(L, -2, "__mode");
        lua_setmetatable(L, -2);
        lua_pushlightuserdata(L, &hook_key);
        lua_pushvalue(L, -2);
        lua_rawset(L, LUA_REGISTRYINDEX);
    }
    lua_pushthread(L);
    if (fn != NULL)
        lua_pushlightuserdata(L, fn);
    else
        lua_pushnil(L);
    lua_rawset(L, -3);
    lua_pop(L, 1);
    return lua_sethook(L, fn != NULL ? ulua_hook : NULL, fn != NULL ? mask : 0, count);
}

/* error handler of protected calls: the message followed by debug.traceback */
static int ulua_traceback(lua_State *L)
{
    if (!lua_isstring(L, 1))
        return 1;
    lua_getfield(L, LUA_GLOBALSINDEX, "debug");
    if (!lua_istable(L, -1))
    {
        lua_pop(L, 1);
        return 1;
    }
    lua_getfield(L, -1, "traceback");
    if (!lua_isfunction(L, -1))
    {
        lua_pop(L, 2);
        return 1;
    }
    lua_pushvalue(L, 1);
    lua_pushinteger(L, 2);
    lua_call(L, 2, 1);
    return 1;
}

ULUA_API void ulua_pushtraceback(lua_State *L)
{
    lua_pushcfunction(L, ulua_traceback);
}

/* Pinned number blocks: gse_pin_array(idx, max) makes a block of slots 0..max, held by the
 * userdata view it returns (Lua reads and writes slot i as t[i]), and makes it the block pinned
 * under idx, which gse_c_get_pinned_array hands to C#. Each call makes a new block, so C# keeps
 * the one that was pinned when it asked; a block lives as long as Lua holds its view, and the
 * registry holds the one pinned now. */
#define ULUA_MAX_PINNED 64

typedef struct { int max; double data[1]; } pinned_block;
static pinned_block *pinned[ULUA_MAX_PINNED];
static char pinned_key;

ULUA_API double *gse_c_get_pinned_array(int idx)
{
    if (idx < 0 || idx >= ULUA_MAX_PINNED || pinned[idx] == NULL)
        return NULL;
    return pinned[idx]->data;
}

static int check_slot(lua_State *L, pinned_block **b)
{
    int i;
    *b = (pinned_block *)luaL_checkudata(L, 1, "gse_pinned_array");
    i = luaL_checkint(L, 2);
    luaL_argcheck(L, i >= 0 && i <= (*b)->max, 2, "index out of range");
    return i;
}

static int pin_index(lua_State *L)
{
    pinned_block *b;
    int i = check_slot(L, &b);
    lua_pushnumber(L, b->data[i]);
    return 1;
}

static int pin_newindex(lua_State *L)
{
    pinned_block *b;
    int i = check_slot(L, &b);
    b->data[i] = luaL_checknumber(L, 3);
    return 0;
}

static int pin_len(lua_State *L)
{
    lua_pushinteger(L, ((pinned_block *)luaL_checkudata(L, 1, "gse_pinned_array"))->max);
    return 1;
}

static int pin_array(lua_State *L)
{
    int idx = luaL_checkint(L, 1);
    int max = luaL_checkint(L, 2);
    size_t size;
    pinned_block *b;
    luaL_argcheck(L, idx >= 0 && idx < ULUA_MAX_PINNED, 1, "pinned array index out of range");
    luaL_argcheck(L, max >= 0, 2, "negative size");
    size = sizeof(pinned_block) + sizeof(double) * (size_t)max;
    b = (pinned_block *)lua_newuserdata(L, size);
    memset(b, 0, size);
    b->max = max;
    luaL_getmetatable(L, "gse_pinned_array");
    lua_setmetatable(L, -2);
    lua_pushlightuserdata(L, &pinned_key);
    lua_rawget(L, LUA_REGISTRYINDEX);
    lua_pushvalue(L, -2);
    lua_rawseti(L, -2, idx + 1);
    lua_pop(L, 1);
    pinned[idx] = b;
    return 1;
}

/* Functions that C# registers for the scripts' FFI calls, by id. */
#define ULUA_MAX_FFI 256
static void *ffi_funcs[ULUA_MAX_FFI];

ULUA_API void gse_ffi_register_csharp(int funcid, void *func)
{
    if (funcid >= 0 && funcid < ULUA_MAX_FFI)
        ffi_funcs[funcid] = func;
}

ULUA_API void ulua_openlibs(lua_State *L)
{
    /* Lua's print writes to C's stdout: line by line, so that it keeps its place among the host's lines */
    setvbuf(stdout, NULL, _IOLBF, 0);
    luaL_newmetatable(L, "gse_pinned_array");
    lua_pushcfunction(L, pin_index);
    lua_setfield(L, -2, "__index");
    lua_pushcfunction(L, pin_newindex);
    lua_setfield(L, -2, "__newindex");
    lua_pushcfunction(L, pin_len);
    lua_setfield(L, -2, "__len");
    lua_pop(L, 1);
    lua_pushlightuserdata(L, &pinned_key);
    lua_newtable(L);
    lua_rawset(L, LUA_REGISTRYINDEX);
    memset(pinned, 0, sizeof(pinned));
    lua_register(L, "gse_pin_array", pin_array);
}
