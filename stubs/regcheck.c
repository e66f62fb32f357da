/*
 * Stand-in for the licence check library (RegCheck.dll, loaded as libRegCheck.so).
 * The real check cannot be had here, so this one refuses every registration:
 * checkRegCode returns 1 (not registered) whatever it is given.
 */
int checkRegCode(void *regInfo)
{
    (void)regInfo;
    return 1;
}
