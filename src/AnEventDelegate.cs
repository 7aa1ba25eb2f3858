/*
 * The callback that LuaAnimationEventHandler hands an animation event's float parameter to.
 */
public delegate void AnEventDelegate(float param);
