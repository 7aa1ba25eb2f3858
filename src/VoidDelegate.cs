/*
 * A callback with no arguments and no result (wetest.luaTest).
 */
public delegate void VoidDelegate();
