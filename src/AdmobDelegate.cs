/*
 * Declares two parameterless void delegate types used for callbacks.
 */
using UnityEngine;

public delegate void AdmobDelegate();

public delegate void WailtSecondDelegate();
