/* Stand-in for urlmon.dll, a Windows library. formNews calls CoInternetSetFeatureEnabled in its
 * constructor; under Mono this library, built as liburlmon.so beside the program, answers that
 * one call. There is no browser feature to set here: it returns S_OK. */
int CoInternetSetFeatureEnabled(int featureEntry, unsigned int flags, int enable)
{
    (void)featureEntry; (void)flags; (void)enable;
    return 0;
}
