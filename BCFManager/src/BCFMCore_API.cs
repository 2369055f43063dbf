/// <summary>
/// Generic delegate taking five inputs by value and returning its result through a sixth argument
/// passed by reference.
/// </summary>
internal delegate void RefResultHandler<T1, T2, T3, T4, T5, T6>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, ref T6 arg6);
