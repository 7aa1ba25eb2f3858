// LuaMethod and LuaField live in LuaInterface; most wraps name them bare without that using.
global using LuaMethod = LuaInterface.LuaMethod;
global using LuaField = LuaInterface.LuaField;
