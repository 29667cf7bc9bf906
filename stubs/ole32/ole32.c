/* Stand-in for Windows' ole32: the one call that the regulator makes as it starts.
   It keeps no message filter and answers S_OK. */
int CoRegisterMessageFilter(void *filter, void **previous)
{
    if (previous)
        *previous = 0;
    return 0;
}
