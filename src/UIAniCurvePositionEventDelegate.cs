/*
 * Raised by UIAnimationCurveBase when a curve animation ends, with the time it has run.
 */
public delegate void UIAniCurvePositionEventDelegate(float passedTime);
